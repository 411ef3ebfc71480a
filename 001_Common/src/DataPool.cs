/*
 * Holds the client's process-wide session state in one lazily created instance: the logged-in
 * player and round data, cached login credentials, item lists, named bool, int, string, timer and
 * period counters, and unread message counts. Some values persist across launches through
 * PlayerPrefs. The rest live only in memory until Clear drops the instance, and the next Instance
 * access then builds an empty one. It also derives server time from a login-time offset, resolves
 * the channel id with a resource-file fallback, lazily creates persistent marquee and
 * bullet-screen components, and converts the local player into a RemotePlayerInfo for ranking
 * lists.
 */
using System.Collections.Generic;
using System;
using SimpleJSON;
using protocol.v2;
using UnityEngine;


public class DataPool
{
    public const string normalIdentify = "normal";
    public string PlatformType = string.Empty;

    string _channel;

    /// <summary>
    /// Both are set as a pair; ServerTimeUtc adds the time elapsed since loginLocalTime to
    /// loginServerTime.
    /// </summary>
    public DateTime loginServerTime = default(DateTime);
    public DateTime loginLocalTime = default(DateTime);

    FriendManager friendManagerInstance = new FriendManager();

    private static DataPool mInstance = null;

    public static DataPool Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new DataPool();
            }
            return mInstance;
        }
    }

    #region Player

    public LocalPlayerInfo localPlayer
    {
        get;
        set;
    }
    public GameRondaData gameRondaData
    {
        get;
        set;
    }
    /// <summary>
    /// LocalPlayer 属性的快捷访问
    /// </summary>
    public int LocalUID
    {
        get
        {
            // Throws NullReferenceException until localPlayer has been assigned, and IsSelf goes
            // through this same property.
            return localPlayer.uid;
        }
    }
    #endregion

    /// <summary>
    /// 客户端设置
    /// </summary>
    public JSONNode clientSetting
    {
        get; set;
    }

    /// <summary>
    /// 弹出用户名密码框 缓存用户名和密码
    /// </summary>
    public string Username
    {
        get;
        set;
    }
    public string Password
    {
        get;
        set;
    }


    /// <summary>
    /// 记录上次登录成功的账号名， 用于快捷登录
    /// </summary>
    public string gameUserName
    {
        get
        {
            // Stored in PlayerPrefs, so the value survives restarts; it reads as an empty string
            // when never set.
            return PlayerPrefs.GetString("gameUserName");
        }
        set
        {
            PlayerPrefs.SetString("gameUserName", value);
        }
    }

    /// <summary>
    /// 记录登录平台类型
    /// </summary>
    public LoginPlatformName LoginPlatformName
    {
        get
        {
            // An unset key reads as 0, so the result is whichever enum member has value 0.
            return (LoginPlatformName)PlayerPrefs.GetInt("PlatformType");
        }
        set
        {
            PlayerPrefs.SetInt("PlatformType", (int)value);
        }
    }


    public string GameChannel()
    {
        // The cache test uses IsNullOrEmpty, so when neither source yields a channel the whole
        // lookup runs again on every call.
        if (string.IsNullOrEmpty(_channel))
        {
            try
            {
                // Any exception from the platform lookup is swallowed so that the resource-file
                // fallback below still runs.
                _channel = PlatformManager.Current.ChannelID;
            }
            catch (Exception)
            {
            }

            // 跳板在平台里的情况试图读取配置文件
            if (string.IsNullOrEmpty(_channel))
            {
                TextAsset text = Resources.Load<TextAsset>("channel/channel");
                if (text != null)
                {
                    // The file is parsed as JSON and its channel field is read; a missing field
                    // leaves the channel empty, so the lookup is retried next time.
                    JSONNode n = JSON.Parse(text.text);
                    _channel = (string)n["channel"];
                }
            }
        }

        return _channel;
    }


    public string Session
    {
        get;
        set;
    }


    public bool IsTestUser
    {
        get;
        set;
    }

    public List<RealItemInfo> items
    {
        get;
        set;
    }

    /// <summary>
    /// 已经持有的物品
    /// </summary>
    public List<Item> myItems
    {
        get;
        set;
    }

    /// <summary>
    /// 检索本地是否存在改名卡，存在：返回数量，不存在：返回0
    /// </summary>
    /// <returns></returns>
    public int RenameCard(string code)
    {
        // Returns the Count of the first item whose Info.code equals code, and later entries with
        // the same code are ignored. myItems must have been assigned before this is called.
        for (int i = 0; i < myItems.Count; i++)
        {
            var itemConfig = myItems[i];
            if (itemConfig.Info.code == code)
            {
                return itemConfig.Count;
            }
        }
        return 0;
    }


    #region  好友
    public List<FriendData> FriendDataList()
    {
        return friendManagerInstance.friendDataList;
    }

    public List<ApplyFriendData> ApplyFriendDataList()
    {
        return friendManagerInstance.applyFriendDataList;
    }
    #endregion

    /// <summary>
    /// 服务器的世界时间
    /// </summary>
    public DateTime ServerTimeUtc
    {
        get
        {
            // Example: the server reported 12:00 at login and 10 minutes of UtcNow have passed
            // since loginLocalTime, so this yields 12:10. loginLocalTime has to come from the UTC
            // clock for the offset to be right.
            return loginServerTime.Add(DateTime.UtcNow.Subtract(loginLocalTime));
        }
    }

    #region 计数器相关

    Dictionary<string, bool> boolVars = new Dictionary<string, bool>();

    public Dictionary<string, bool> BoolVars
    {
        get
        {
            return boolVars;
        }
    }

    Dictionary<string, int> intVars = new Dictionary<string, int>();

    public Dictionary<string, int> IntVars
    {
        get
        {
            return intVars;
        }
    }

    Dictionary<string, string> strVars = new Dictionary<string, string>();

    public Dictionary<string, string> StrVars
    {
        get
        {
            return strVars;
        }
    }

    public Dictionary<int, DateTime> timerVars = new Dictionary<int, DateTime>();

    /// <summary> 周期计数器 key-周期flag value-info </summary>
    Dictionary<string, PeriodCounterItemInfo> periodCounters = new Dictionary<string, PeriodCounterItemInfo>();

    public Dictionary<string, PeriodCounterItemInfo> PeriodCounters
    {
        get
        {
            return periodCounters;
        }
    }


    public PeriodCounterItemInfo GetPeriodCounter(string key)
    {
        // A missing key yields a new counter with only flag set. It is not stored, so changes to
        // it are lost unless the caller adds it to PeriodCounters.
        if (PeriodCounters.ContainsKey(key))
        {
            return PeriodCounters[key];
        }

        return new PeriodCounterItemInfo()
        {
            flag = key
        };
    }

    #endregion

    public Dictionary<MsgType, NewMsgTypeCountNotify> newMsgTypeCountNotifyDic = new Dictionary<MsgType, NewMsgTypeCountNotify>();

    #region  跑马灯和弹幕

    MarqueeManager marqueeManager;
    BulletScreenManager bulletScreenManager;

    public MarqueeManager GetInstanceMarqueeManager()
    {
        // Unity's null comparison is also true after the GameObject has been destroyed, so a fresh
        // manager object is created in that case. DontDestroyOnLoad keeps it across scene loads.
        if (marqueeManager == null)
        {
            GameObject go = new GameObject("marqueeManager");
            marqueeManager = go.AddComponent<MarqueeManager>();
            UnityEngine.Object.DontDestroyOnLoad(go);
        }
        return marqueeManager;
    }

    public BulletScreenManager GetInstanceBulletScreenManager()
    {
        // Uses the same lazy, scene-persistent creation as the marquee manager.
        if (bulletScreenManager == null)
        {
            GameObject go = new GameObject("bulletScreenManager");
            bulletScreenManager = go.AddComponent<BulletScreenManager>();
            UnityEngine.Object.DontDestroyOnLoad(go);
        }
        return bulletScreenManager;
    }
    #endregion

    QuestManager questMgr;
    public QuestManager QuestMgr
    {
        get
        {
            // Quests is bound to the loaded quest config only on first access, so
            // ConfigManager.QuestConfig must be ready by then.
            if (questMgr == null)
            {
                questMgr = new QuestManager();
                questMgr.Quests = ConfigManager.QuestConfig.questMap;
            }
            return questMgr;
        }
    }


    public void Clear()
    {
        // Only drops the singleton reference. The next Instance access builds a fresh, empty pool,
        // while code still holding the old object keeps seeing it.
        mInstance = null;
    }

    public bool IsSelf(int uid)

    {
        if (uid == LocalUID)
        {
            return true;
        }
        return false;
    }

    public RemotePlayerInfo LocalPlayerToRemotePlayerInfo()
    {
        // Requires both localPlayer and gameRondaData to be set. rankingVal is not set here; the
        // two ranking variants below fill it.
        RemotePlayerInfo player = new RemotePlayerInfo();
        player.rankScore = DataPool.Instance.localPlayer.seasonScore;
        player.name = DataPool.Instance.localPlayer.name;
        player.equips = DataPool.Instance.localPlayer.equips;


        player.vipLevel = DataPool.Instance.localPlayer.vipLevel;
        player.uid = DataPool.Instance.localPlayer.uid;
        player.sex = DataPool.Instance.localPlayer.sex;

        //构造career数据
        CareerInfo career = new CareerInfo();
        career.ronda = DataPool.Instance.gameRondaData.ronda;
        career.identityWin.AddRange(DataPool.Instance.gameRondaData.winIdentity);
        player.career = career;
        player.birthday = DataPool.Instance.localPlayer.birthday;
        player.province = DataPool.Instance.localPlayer.province;
        player.signature = DataPool.Instance.localPlayer.signature;
        return player;
    }


    /// <summary>
    /// 构建排行 返回构建的数据（RemotePlayerInfo改）
    /// </summary>
    public RemotePlayerInfo LocalPlayerToRemotePlayerInfoForTournamentRank(RankinglistUI.RankType rankType)
    {
        RemotePlayerInfo player = LocalPlayerToRemotePlayerInfo();
        // Looks up the competition-win entry whose key equals the rank type's integer value; with
        // no match, rankingVal keeps its default.
        var info = DataPool.Instance.gameRondaData.competitionWins.Find(info1 => info1.key == (int)rankType);
        if (info != null)
        {
            player.rankingVal = info.value;
        }
        return player;
    }

    public RemotePlayerInfo LocalPlayerToRemotePlayerInfoForDanRank()
    {
        RemotePlayerInfo player = LocalPlayerToRemotePlayerInfo();
        // Dan ranking shows the season score, the same number already set as rankScore.
        player.rankingVal = DataPool.Instance.localPlayer.seasonScore;
        return player;
    }
}
