/*
 * Fills one VIP award row: the level label comes from awardsData.des, and the itemAward template
 * is cloned for each award item suited to the player's sex, showing name, duration or count, and
 * icon.
 */
using UnityEngine;

public class VipawardItem : MonoBehaviour {
    private Transform Lbl_vipnum;
    void Awake()
    {
        Lbl_vipnum = transform.Find("Img_vipNum/Lbl_vipnum");
    }
    public void  Setdate(SystemSettingConfig.AwardsData awardsData , Transform itemAward)
    {
        Lbl_vipnum.SetText(GameData.Instance.ReplaceChar(awardsData.des));
        for (int i = 0; i < awardsData.awardItemList.Count; i++)
        {
            ItemInfo itemInfo = ConfigManager.ItemConfig.GetItemInfo(awardsData.awardItemList[i].code);
            // needSex below 0 means any sex. Otherwise the item is skipped when needSex plus sex
            // is 1, e.g. needSex 0 with sex 1 is skipped, while needSex 1 with sex 1 (sum 2) is
            // shown.
            if (itemInfo.needSex>=0&&itemInfo.needSex + DataPool.Instance.localPlayer.sex == 1) continue;
            var item = Instantiate(itemAward, this.transform);
            item.SetActive(true);
            SetAward(item, awardsData.awardItemList[i], itemInfo);
        }

    }
    private void SetAward(Transform award, ConfigItem configItem, ItemInfo itemInfo)
    {
        award.Find("Lbl_name").SetText(itemInfo.name);
        // Equipment shows a duration, where timeLimit 0 shows a permanent label; other items show
        // their count, e.g. "x3".
        if (itemInfo.type == ItemInfo.ItemType.ItemEquips)
        {
            if (configItem.timeLimit == 0)
            {
                award.Find("Lbl_timeLimit").SetText(L10N.Localize("永久"));
            }
            else
            {
                award.Find("Lbl_timeLimit").SetText(string.Format(L10N.Localize("{0}天"), configItem.timeLimit));
            }
        }
        else
        {
            award.Find("Lbl_num").SetText("x" + configItem.count);
        }
        ItemIconView.GetOrCreateIconView(award.Find("Img_IconBox"), itemInfo.icon, ItemIconView.IconSize.Large);
    }
}
