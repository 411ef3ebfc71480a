/*
 * Holds one quest's settings read from JSON and works out its current progress values.
 * LoadFromJson fills the fields from a config entry, while state starts as Normal and is changed
 * by other code. GetTaskIntVar reads the live player data named by the quest's counter.
 * progressString hands the finish condition and the progress text to the condition manager.
 */
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;

public class Quest {
    public int id;
	public string name;
	public Type type;
    public string timeDesc;
    public string desc;
    public string processDes;
	public string guideevent;
    public List<ConfigItem> clientShow;

    public JSONNode AcceptCondition { get; set; }
	public JSONNode FinishCondition { get; set; }

	private string taskIntVar;
	public int taskComplete;

    public State state = State.Normal;

	public bool IsAccepted {
		// A quest that is ready to hand in still counts as accepted.
		get { return state == State.Accepted || state == State.CanFinish; }
	}
	public bool IsFinished {
		get { return state == State.Finished; }
	}

	public bool IsUnaccept {
		get { return state == State.Normal; }
	}

	public bool CanFinish {
		get { return state == State.CanFinish; }
	}

    public bool CanFinishMultiTimes {
        get;
        private set;
    }

    //任务进度
    public string progressString {
        get {
            return ConditionManager.Instance.GetConditionStatics(FinishCondition, processDes);
        }
    }

    //获取当前已经完成的任务int
    public int GetTaskIntVar(bool isDay = false) {
        if(this.IsFinished) {
            return taskComplete;
        }
        // A '#' marks a player value: "#gold", "#money", or "#i-<code>" for the owned count of an
        // item. Any other '#' name returns 0.
        if(taskIntVar.IndexOf("#") > -1) {
            string str = taskIntVar;
            // Replace removes every '#' and, below, every "i-", so "#i-hat01" becomes the item
            // code "hat01".
            str = str.Replace("#", string.Empty);
            if(str == "gold") {
                return DataPool.Instance.localPlayer.gold;
            } else if(str == "money") {
                return DataPool.Instance.localPlayer.money;
            } else if(str.IndexOf("i-") > -1) {
                //道具完成度
                string itemCode = str.Replace("i-", string.Empty);
                // Uses the first owned stack with that code; no stack gives 0.
                Item item = DataPool.Instance.myItems.Find(x => {
                    return x.Info.code == itemCode;
                });

                return item != null ? item.Count : 0;
            }
        } else {
            // Plain names read a daily counter when isDay is set and an integer variable
            // otherwise. An absent key gives 0.
            if(isDay && DataPool.Instance.PeriodCounters.ContainsKey(taskIntVar)) {
                return DataPool.Instance.PeriodCounters[taskIntVar].numOfDay;
            } else if(!isDay && DataPool.Instance.IntVars.ContainsKey(taskIntVar)) {
                return DataPool.Instance.IntVars[taskIntVar];
            }
        }
        return 0;
    }

    public enum State {
        /// <summary>
        /// CanFinish is 0, so a State at its default value means can-finish, not Normal.
        /// </summary>
        CanFinish = 0,   //可以完成
        Normal   = 1,    //未接取
        Accepted = 2,    //已经接取
        Finished = 3,     //已经完成
    }

	public enum Type {
        Achievement, // 成就
        Daily, //日常
        Limit, //限时
        Honor, //头衔
        MainLine, //主线
        Piece, //碎片
        FirstPay, //首冲
        Faimly, //家庭
        VIP, //VIP
        /// <summary>
        /// Members before Exchange take the values 0 to 8; Exchange is set to 12.
        /// </summary>
        Exchange = 12,//可兑换
		None = 1000,
	}

    public void LoadFromJson(JSONNode questNode) {
        id = questNode ["id"].AsInt;
		name = questNode ["name"].Value;
		timeDesc = questNode ["timeDesc"].Value;
        processDes = questNode ["processDes"].Value;
		type = (Type)questNode ["tasktype"].AsInt;
        desc = questNode ["desc"].Value;
		guideevent = questNode ["guideevent"].Value;

		taskIntVar = questNode ["taskIntVar"].Value;
		taskComplete = questNode ["taskComplete"].AsInt;

		AcceptCondition = questNode ["acceptCond"];
		FinishCondition = questNode ["finishCond"];

        // The "isLimitTimes" key is what sets CanFinishMultiTimes.
        CanFinishMultiTimes = questNode["isLimitTimes"].AsBool;

        //前端显示奖励
        clientShow = new List<ConfigItem>();
        var array = questNode ["clientShow"].AsArray;
        for(int i = 0; i < array.Count; ++i) {
            ConfigItem item = new ConfigItem();
            item.code = array[i]["code"];
            item.count = array[i]["count"].AsInt;
            item.timeLimit = array[i]["timeLimit"].AsInt;
            item.des = array[i]["des"];
            clientShow.Add(item);
        }
    }
}

public class ConfigItem 
{
    public int timeLimit;
    public string code;
    public int count;
    public string des;
}
