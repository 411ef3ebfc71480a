/*
 * Loads item definitions from a JSON array into ItemInfo records keyed by code. It also keeps
 * separate lists of dress and prop items for the store and inventory code. Item pairs an owned
 * count with its definition.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class ItemInfo {
    public enum ItemType {
        /// <summary>
        /// Members after NONE count up from 0, so ItemEquips is 1 and so on up to Entity at 6.
        /// </summary>
        NotRealItem = -256, //不能实现的道具（例如会员，钻石，金币这一类数值）
        NONE = 0,
        ItemEquips,
        ItemOpen,
        ItemProp, //道具
        ItemDebris,
        ItemGive,
        Entity,
    }
    public bool IsProps { 
        get {
            return type == ItemType.ItemProp;
        }
    }
    public bool IsEntity {
        get {
            return type == ItemType.Entity;//实物
        }
    }
    public bool IsDress {
        get {
            return type == ItemType.ItemEquips;
        }
    }

    public string code;
    public ItemType type;
    public int needSex; // 0:女 1:男 -1：可以男女都用
    public int stackSize;
    public string name;
    public string icon;
    public string desc;
    public string miniItemDes; //小卡片上的描述
    public string getHint;
    /// <summary>
    /// For dress items this is the CharacterElement id looked up in the element database.
    /// </summary>
    public int childID;
    public bool canUseInBackPack;
}

public class ItemConfig {
    //道具列表
    private Dictionary<string, ItemInfo> ItemInfoList = new Dictionary<string, ItemInfo>();

    public List<ItemInfo> DressList { get; private set; }
    public List<ItemInfo> PropsList { get; private set; }

	public ItemConfig(string json) {
		DressList = new List<ItemInfo>();
        PropsList = new List<ItemInfo>();

		SimpleJSON.JSONNode node = SimpleJSON.JSON.Parse(json);
		for (int i = 0; i < node.AsArray.Count; i++) {
			SimpleJSON.JSONNode nd = node[i];
			ItemInfo it = new ItemInfo ();
			it.code = (string)nd ["code"];
			it.childID = nd ["childID"].AsInt;
            it.canUseInBackPack = nd["canUseInBackPack"].AsBool;
			it.stackSize = nd ["stackSize"].AsInt;
			it.name = (string)nd ["name"];
			it.icon = (string)nd ["icon"];
			it.desc = (string)nd ["desc"];
			it.miniItemDes = (string)nd ["miniItemDes"];
			it.getHint = (string)nd ["getHint"];
			it.needSex = nd ["needSex"].AsInt;
			it.type = (ItemInfo.ItemType)(nd ["type"].AsInt);
			if (it.IsDress) {
				DressList.Add (it);
			}else if (it.IsProps) {
                PropsList.Add(it);
            }
			ItemInfoList [it.code] = it;
		}
        // Re-adding dress entries and then prop entries after the main loop sets the winner when
        // several entries share a code: a prop beats a dress, and either beats any other type,
        // regardless of file order.
        foreach (var item in DressList) {
			ItemInfoList [item.code] = item;
		}
        foreach (var item in PropsList)
        {
            ItemInfoList[item.code] = item;
        }
    }

    public int GetDressIDByItemID(string itemId) {
        var info = GetItemInfo(itemId);
        // Returns 0 for unknown codes.
        return info != null ? info.childID : 0;
    }

    public ItemInfo GetItemInfo(string id)
    {
        // An unknown code gives null; a null code throws from the dictionary lookup.
        if (ItemInfoList.ContainsKey(id)) {
            return ItemInfoList[id];
        }
        return null;
    }
}

public class Item {
    public string ID; //道具ID
    public ItemInfo Info; //道具信息
    public int Count; //数量
    public long validityTime; //衣服道具的有效时间
}

public class NoviceAnswerConfig {
    public NoviceAnswerConfig(string json) {
    }
}
