using SimpleJSON;
using UnityEngine;

/// <summary>
/// 默认会员道具配置
/// </summary>
public class DefaultDressConfig {
    //默认女性衣服
    public int[] femaleDress;
    //默认男性衣服
    public int[] maleDress;

    /// <summary>
    /// Reading ItemConfig here forces the item table to load first. Each array slot holds the
    /// item's dress childID, or 0 when the code is unknown.
    /// </summary>
    public DefaultDressConfig(string json) {
        ItemConfig itemConfig = ConfigManager.ItemConfig;

		JSONNode node = JSON.Parse(json);
        JSONNode femaleArray = node["femaleDress"].AsArray;
        JSONNode maleArray = node["maleDress"].AsArray;

        this.femaleDress = new int[femaleArray.Count];
        this.maleDress = new int[maleArray.Count];

        //解析 默认女性衣服不爲空、解析失敗，使用默认值
        for (int i = 0; i < femaleArray.Count; i++) {
            // Value on a JSON string node returns the raw text without quotes, so it is used as
            // the lookup key.
            ItemInfo femaleItem = itemConfig.GetItemInfo(femaleArray[i].Value);
            if (femaleItem != null) {
                this.femaleDress[i] = femaleItem.childID;
            }
        }
        //解析 默认男性衣服不爲空、解析失敗，使用默认值
        for (int i = 0; i < maleArray.Count; i++) {
            ItemInfo maleItem = itemConfig.GetItemInfo(maleArray[i].Value);
            if (maleItem != null) {
                this.maleDress[i] = maleItem.childID;
            }
        }
    }
}
