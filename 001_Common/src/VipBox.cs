/*
 * Draws a VIP frame and up to three badge icons for a level: SetVipBox picks both sprites by tier
 * and reuses badge images under a child root that ChildRoot builds on first use.
 */
using UnityEngine;
using UnityEngine.UI;

public class VipBox : MonoBehaviour
{
    private Image Comp_equipsVipBox;
    private GameObject childRoot;

    private GameObject ChildRoot
    {
        get
        {
            if (childRoot == null)
            {
                childRoot = new GameObject("childRoot");
                childRoot.transform.SetParent(transform);
                childRoot.transform.localPosition = Vector3.zero;
                childRoot.transform.localScale = Vector3.one;
            }
            return childRoot;
        }
    }

    private void Awake()
    {
        Comp_equipsVipBox = transform.GetComponent<Image>();
    }

    public void SetVipBox(int vipLevel, AtlasCollection atlasCollection)
    {
        // Level 5 gives vipIndex 4 % 3 + 1 = 2 and tier ceil(5/3) = 2, so Vipkuang2 with two VipS2
        // badges; levels 1 to 3 share tier 1.
        int vipIndex = (vipLevel - 1) % 3 + 1;
        string boxName = string.Format("Vipkuang{0}", Mathf.CeilToInt(vipLevel / 3f));
        atlasCollection.ChangeSprite(Comp_equipsVipBox, boxName);
        Comp_equipsVipBox.SetNativeSize();
        string tagName = string.Format("VipS{0}", Mathf.CeilToInt(vipLevel / 3f));
        for (int i = 0; i < 3; i++)
        {
            if (i < vipIndex)
            {
                // Badges are created only when missing and reused on later calls; they sit at y
                // 25, 0 and -25.
                if (i >= ChildRoot.transform.childCount)
                {
                    GameObject icon = new GameObject();
                    icon.transform.SetParent(ChildRoot.transform);
                    icon.transform.localPosition = new Vector2(-83f, 25 - i * 25);
                    icon.transform.localScale = Vector3.one;
                    icon.AddComponent<Image>();
                }
                ChildRoot.transform.GetChild(i).SetActive(true);
                atlasCollection.ChangeSprite(ChildRoot.transform.GetChild(i).GetComponent<Image>(), tagName);
                ChildRoot.transform.GetChild(i).GetComponent<Image>().SetNativeSize();
            }
            else if (i < ChildRoot.transform.childCount)
            {
                ChildRoot.transform.GetChild(i).SetActive(false);
            }
        }
    }
}
