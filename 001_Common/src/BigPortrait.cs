/*
 * Shows a player's large portrait. SetBigPortrait activates the object, picks a name-frame sprite
 * by whether the uid is the local player, writes the name, and dresses a character model in the
 * player's equipment.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;

public class BigPortrait : MonoBehaviour {

    private Transform Comp_equipsBox;
    private Transform Lbl_name;
    private Image Comp_name;
    private Transform Img_null;

    private CustomizableCharacter customizableCharacter;

    private void Awake() {
        Comp_equipsBox = transform.Find("Comp_equipsVipBox/Comp_equipsBox");
        Lbl_name = transform.Find("Comp_name/Lbl_name");
        Comp_name = transform.Find("Comp_name").GetComponent<Image>();
        Img_null = transform.Find("Comp_equipsVipBox/Img_null");
    }

    public void SetBigPortrait(protocol.v2.RemotePlayerInfo remotePlayerInfo, AtlasCollection atlasCollection) {
        gameObject.SetActive(true);
        // When atlasCollection is null, the name frame keeps whatever sprite it already had.
        if (atlasCollection != null) {//  排行榜名字背景是不是自己判断
            if (DataPool.Instance.IsSelf(remotePlayerInfo.uid)) {
                atlasCollection.ChangeSprite(Comp_name, "KuangXiaMe");
            } else {
                atlasCollection.ChangeSprite(Comp_name, "KuangXia");
            }
        }
        Img_null.SetActive(false);
        Lbl_name.SetText(remotePlayerInfo.name);
        // The character is created under the equips box on the first call only; later calls reuse
        // it and only change its dress.
        if (customizableCharacter == null) {
            customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);
        }
        DressHelper.ChangeDress(remotePlayerInfo.equips, customizableCharacter);
    }

}
