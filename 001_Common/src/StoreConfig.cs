/*
 * Parses the store JSON into StoreConfigData entries and sorts them into lists that the store
 * screens read. Each entry is kept by code and in a list ordered by descending hot, and InitData
 * then walks that list once. Purchasable entries of store type 1 are split by item kind into dress
 * lists keyed 0 and 1, matching needSex, with one list per face, hair, eye and ear category, plus
 * a prop list. Types 2 and 3 go to the diamond and gold lists, which are sorted by first price.
 * Item definitions and dress categories come from ConfigManager's item and element tables.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;

public class StoreConfigData {
    public class GiveItem {
        public string code;
        public int count;
    }
    public class DayPrice {
        public int day;
        public int price;
    }
    public string code;
    public string name;
    public int storeType;
    /// <summary>
    /// Raw purchase condition node, kept unparsed.
    /// </summary>
    public JSONNode buyCon;

    public bool openBuy;
    public int hot;
    public CurrencyType moneyType;
    public List<DayPrice> dayPriceList;
    public List<GiveItem> giveItem;
    public int label;
    public string buyItemDes;
    public float recycleMul;
    public string desc;

    //判断需要钻石
    public bool IsNeedGem {
        get {
            return this.moneyType == CurrencyType.Gem;
        }
    }
    
    //判断需要金币
    public bool IsNeedGold {
        get {
            return this.moneyType == CurrencyType.Coin;
        }
    }
    
    private ItemInfo _itemInfo;
    /// <summary>
    /// Looks the code up in the item table on first use. A miss is not cached, so it is looked up
    /// again on each access.
    /// </summary>
    public ItemInfo itemInfo {
        get {
            if (_itemInfo == null) {
                _itemInfo = ConfigManager.ItemConfig.GetItemInfo(code);
            }
            return _itemInfo;
        }
    }
}

public class StoreConfig {
	private Dictionary<string, StoreConfigData> storeConfigDataDic = new Dictionary<string, StoreConfigData>();
	private List<StoreConfigData> storeConfigDataList = new List<StoreConfigData>();

	public Dictionary<int, List<StoreConfigData>> allSellDressList = new Dictionary<int, List<StoreConfigData>>();
	public Dictionary<int, List<StoreConfigData>> hairList = new Dictionary<int, List<StoreConfigData>>();
	public Dictionary<int, List<StoreConfigData>> hairOrnamentList = new Dictionary<int, List<StoreConfigData>>();
	public Dictionary<int, List<StoreConfigData>> eyeList = new Dictionary<int, List<StoreConfigData>>();
	public Dictionary<int, List<StoreConfigData>> faceList = new Dictionary<int, List<StoreConfigData>>();
    public Dictionary<int, List<StoreConfigData>> faceUpList = new Dictionary<int, List<StoreConfigData>>();
	public Dictionary<int, List<StoreConfigData>> faceMiddleList = new Dictionary<int, List<StoreConfigData>>();
    public Dictionary<int, List<StoreConfigData>> faceBelowList = new Dictionary<int, List<StoreConfigData>>();
	public Dictionary<int, List<StoreConfigData>> earList = new Dictionary<int, List<StoreConfigData>>();
    public List<StoreConfigData> propsList = new List<StoreConfigData>();
	//钻石类
	public List<StoreConfigData> diamondList = new List<StoreConfigData>();
	//金币类
	public List<StoreConfigData> goldList = new List<StoreConfigData>();

	public StoreConfig(string json) {
		SimpleJSON.JSONNode node = SimpleJSON.JSON.Parse(json);
		for (int i = 0; i < node.Count; i++) {
			StoreConfigData scData = new StoreConfigData();
			scData.code = (string)node [i] ["code"];
			scData.name = (string)node [i] ["name"];
			scData.storeType = node [i] ["storeType"].AsInt;
			scData.openBuy = node [i] ["openBuy"].AsBool;
			scData.hot = node [i] ["hot"].AsInt;
			scData.moneyType = (CurrencyType)(node [i] ["moneyType"].AsInt);
			scData.dayPriceList = new List<StoreConfigData.DayPrice>();
			SimpleJSON.JSONArray arrDayPrice = node [i] ["dayPrice"].AsArray;
			// Each dayPrice element pairs a day count with its price, kept in file order.
			for (int j = 0; j < arrDayPrice.Count; j++) {
				StoreConfigData.DayPrice dayPrice = new StoreConfigData.DayPrice ();
				dayPrice.day = arrDayPrice[j]["day"].AsInt;
				dayPrice.price = arrDayPrice[j]["price"].AsInt;
				scData.dayPriceList.Add (dayPrice);
			}
			scData.desc = (string)node [i] ["desc"];
			scData.giveItem = new List<StoreConfigData.GiveItem>();
			SimpleJSON.JSONArray arrGiveItem = node [i] ["giveItem"].AsArray;
			for (int j = 0; j < arrGiveItem.Count; j++) {
				StoreConfigData.GiveItem it = new StoreConfigData.GiveItem ();
				it.code = (string)arrGiveItem[j]["code"];
				it.count = arrGiveItem[j]["count"].AsInt;
				scData.giveItem.Add (it);
			}
            scData.buyCon = node[i]["buyCon"];
			scData.label = node [i] ["label"].AsInt;
			scData.buyItemDes = (string)node [i] ["buyItemDes"];
			// In SimpleJSON a missing key compares equal to null, so entries without recycleMul
			// get 0.2.
			if (node [i] ["recycleMul"] == null) {
				scData.recycleMul = 0.2f;
			} else {
				scData.recycleMul = node [i] ["recycleMul"].AsFloat;
			}  
			storeConfigDataList.Add (scData);
			// Add throws on a repeated code, which stops the constructor.
			storeConfigDataDic.Add (scData.code, scData);
		}
		// Sorts by descending hot. For hot values 5 and 9 the comparer returns 9 - 5 > 0 for (5,
		// 9), which puts the 9 entry first. Every list filled in InitData keeps this order.
		storeConfigDataList.Sort((StoreConfigData agr1, StoreConfigData arg2) => {
			return arg2.hot - agr1.hot;
		});
		InitData ();
	}

	private void InitData() {
		// Key 0 holds female items and key 1 male ones, matching needSex. Both keys are created up
		// front, so indexing with 0 or 1 below always finds a list.
		allSellDressList[0] = new List<StoreConfigData>();
		allSellDressList[1] = new List<StoreConfigData>();
		hairList[0] = new List<StoreConfigData>();
		hairList[1] = new List<StoreConfigData>();
		hairOrnamentList[0] = new List<StoreConfigData>();
		hairOrnamentList[1] = new List<StoreConfigData>();
		eyeList [0] = new List<StoreConfigData>();
		eyeList [1] = new List<StoreConfigData>();
		faceList [0] = new List<StoreConfigData>();
		faceList [1] = new List<StoreConfigData>();
		faceUpList [0] = new List<StoreConfigData>();
        faceUpList[1] = new List<StoreConfigData>();
		faceMiddleList [0] = new List<StoreConfigData>();
		faceMiddleList [1] = new List<StoreConfigData>();
		faceBelowList[0] = new List<StoreConfigData>();
		faceBelowList[1] = new List<StoreConfigData>();
		earList [0] = new List<StoreConfigData>();
		earList [1] = new List<StoreConfigData>();
		foreach (StoreConfigData d in storeConfigDataList) {
			// Entries with openBuy false are left out of every list. storeType 1 is sorted by item
			// kind, while 2 and 3 are sorted by currency.
			if (d.openBuy && d.storeType == 1) {
				try{
					if( d.itemInfo.IsDress) {
						// The dress item's childID is an element id, and that element's category
						// label decides which category list gets the entry.
						CategoryLabel label = ConfigManager.ElementsDB.GetCharacterElementById (d.itemInfo.childID).categoryLabel;
						// needSex -1 means either gender, so the entry goes into both the 0 and
						// the 1 lists.
						if (d.itemInfo.needSex == -1) {
							allSellDressList [0].Add (d);
							allSellDressList [1].Add (d);
							// Labels with no branch here, such as rahmen or None, leave the entry
							// only in allSellDressList.
							if (label == CategoryLabel.ear) {
								earList [0].Add (d);
								earList [1].Add (d);
							} else if (label == CategoryLabel.eye) {
								eyeList [0].Add (d);
								eyeList [1].Add (d);
							} else if (label == CategoryLabel.face) {
								faceList [0].Add (d);
								faceList [1].Add (d);
							} else if (label == CategoryLabel.faceBelow) {
								faceBelowList[0].Add (d);
								faceBelowList[1].Add (d);
							} else if (label == CategoryLabel.faceMiddle) {
								faceMiddleList [0].Add (d);
								faceMiddleList [1].Add (d);
							} else if (label == CategoryLabel.faceUp) {
								faceUpList [0].Add (d);
								faceUpList [1].Add (d);
							} else if (label == CategoryLabel.hair) {
								hairList [0].Add (d);
								hairList [1].Add (d);
							} else if (label == CategoryLabel.hairOrnament) {
								hairOrnamentList [0].Add (d);
								hairOrnamentList [1].Add (d);
							}
						} else {
							// needSex is used directly as the key, so only 0 and 1 find a list.
							allSellDressList [d.itemInfo.needSex].Add (d);
							if (label == CategoryLabel.ear) {
								earList [d.itemInfo.needSex].Add (d);
							} else if (label == CategoryLabel.eye) {
								eyeList [d.itemInfo.needSex].Add (d);
							} else if (label == CategoryLabel.face) {
								faceList [d.itemInfo.needSex].Add (d);
							} else if (label == CategoryLabel.faceBelow) {
								faceBelowList[d.itemInfo.needSex].Add (d);
							} else if (label == CategoryLabel.faceMiddle) {
								faceMiddleList [d.itemInfo.needSex].Add (d);
							} else if (label == CategoryLabel.faceUp) {
								faceUpList [d.itemInfo.needSex].Add (d);
							} else if (label == CategoryLabel.hair) {
								hairList [d.itemInfo.needSex].Add (d);
							} else if (label == CategoryLabel.hairOrnament) {
								hairOrnamentList [d.itemInfo.needSex].Add (d);
							}
						}
					} else if (d.itemInfo.IsProps) {
                        propsList.Add(d);
                    }
				}catch(Exception e){
					Debug.LogError (d.code);
				}
			} else if (d.openBuy && d.storeType == 2) {
				diamondList.Add (d);
			} else if (d.openBuy && d.storeType == 3) {
				goldList.Add (d);
			}
		}
		diamondList.Sort((StoreConfigData data1, StoreConfigData data2) => {
			// Sorts ascending by first day price, e.g. 30 before 60. Each entry in these lists
			// needs at least one dayPrice, or the comparer fails.
			return data1.dayPriceList[0].price - data2.dayPriceList[0].price;
		});
		goldList.Sort((StoreConfigData data1, StoreConfigData data2) => {
			return data1.dayPriceList[0].price - data2.dayPriceList[0].price;
		});
	}

	/// <summary>
	/// Returns null for an unknown code.
	/// </summary>
	public StoreConfigData GetStoreConfigDataByCode(string code) {
		if (storeConfigDataDic.ContainsKey (code)) {
			return storeConfigDataDic [code];
		} else {
			return null;
		}
	}
}
