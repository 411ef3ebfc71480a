/*
 * Parses one JSON settings text into a tree of typed client settings that callers read through
 * public fields. The constructor parses the text once, then passes each sub-object to the SetData
 * or SetDate method of a nested config object. Field initializers create those nested objects
 * before the constructor body runs. Most sections copy JSON values into plain lists or
 * dictionaries, and several offer lookups that return null for unknown keys. A few keep raw
 * JSONNode values for callers to interpret later. Sections stored in dictionaries throw on a
 * duplicate key, and that exception escapes the constructor, so no partly built instance reaches
 * the caller.
 */
using SimpleJSON;
using System.Collections.Generic;
using UnityEngine;

public class SystemSettingConfig
{

    /// <summary>
    /// Distributes the parsed root across the nested configs. Client-side sections come from the
    /// clientConf object, player limits from palyerSet, and the remaining sections from the root
    /// itself. The nested objects are filled in place and never replaced, so references taken to
    /// them stay valid. An exception from any SetData call, such as Dictionary.Add on a repeated
    /// key, ends construction at that point.
    /// </summary>
    public SystemSettingConfig(string jsonText)
    {
        JSONNode node = JSON.Parse(jsonText);
        JSONNode templateRoleNode = node["templateRole"];
        // initDressBoy and initDressGirl stay null until this call runs, so
        // TemplateRoleConfig.GetInitEquip only works after construction has passed this step.
        templateRoleConfig.SetData(templateRoleNode);

        JSONNode clientConfNode = node["clientConf"];
        JSONNode randomClothesConfigNode = clientConfNode["randomClothesConfig"];
        randomClothesConfig.SetData(randomClothesConfigNode);

        JSONNode JobDesConfigNode = clientConfNode["JobDesConfig"];
        jobDesConfig.SetData(JobDesConfigNode);

        JSONNode howToPlayNode = clientConfNode["howToPlay"];

        howToPlayConfig.SetDate(howToPlayNode);

        // Each tip is cast to string and appended in array order, so the list index matches the
        // position in the JSON array.
        JSONArray downloadTipArray = clientConfNode["downloadTip"].AsArray;

        for (int i = 0; i < downloadTipArray.Count; i++)
        {
            downloadTip.Add((string)downloadTipArray[i]);
        }

        JSONNode drupalNode = clientConfNode["drupal"];
        drupalConfig.SetDate(drupalNode);

        // This section is converted to a JSONArray here because FirstRechargeConfig.SetData takes
        // an array rather than a general node.
        JSONArray firstRechargeItemArray = clientConfNode["firstRechargeItem"].AsArray;

        firstRechargeConfig.SetData(firstRechargeItemArray);

        qq = (string)clientConfNode["qq"];
        wechat = (string)clientConfNode["wechat"];
        // userAgreement is read through Value, while qq and wechat use the implicit string
        // conversion.
        userAgreement = clientConfNode["userAgreement"].Value;

        JSONNode situationalDialogueNode = clientConfNode["situationalDialogue"];
        situationalDialogueConfig.SetData(situationalDialogueNode);

        getPrompt = (string)clientConfNode["getPrompt"];

        // The key must be spelled exactly palyerSet in the JSON, because the VIP table and the
        // three player limits below are all read from this node.
        JSONNode palyerSetNode = node["palyerSet"];

        JSONNode vipLevelConNode = palyerSetNode["vipLevelCon"];
        vipConfig.SetData(vipLevelConNode);

        roleNameMaxLength = palyerSetNode["roleNameMaxLength"].AsInt;
        goldWElimit = palyerSetNode["goldWElimit"].AsInt;
        itemWallet = palyerSetNode["itemWallet"].Value;


        JSONNode roomConfNode = node["roomConf"];
        roomConfig.SetData(roomConfNode);


        JSONNode rankSeasonNode = node["rankSeason"];
        rankSeasonConfig.SetData(rankSeasonNode);

        JSONNode activityConNode = node["activityCon"];
        activityConfig.SetData(activityConNode);

        JSONNode authenticationConfNode = node["authenticationConf"];
        authenticationConfig.SetData(authenticationConfNode);


        // EnterRoomConfig.SetData takes a JSONArray, so the node is converted here before it is
        // passed on.
        JSONArray enterRoomNode = node["enterRoomCon"].AsArray;
        enterRoomConfig.SetData(enterRoomNode);


        JSONNode propConfNode = node["propConf"];
        propConfConfig.SetDate(propConfNode);

        JSONNode competitionConfNode = node["competitionConf"];
        competitionConfig.SetData(competitionConfNode);

        JSONNode walletBaseNode = node["walletBase"];
        walletBase.SetDate(walletBaseNode);
    }

    #region 钱包配置

    public WalletBase walletBase = new WalletBase();
    /// <summary>
    /// Holds a single WalletDate that SetDate fills in place. A second call overwrites the scalar
    /// fields and gives leaveWord a new list instead of appending to the old one.
    /// </summary>
    public class WalletBase
    {
        public WalletDate walletDate = new WalletDate();

        public WalletBase() { }

        public void SetDate(JSONNode node)
        {
            walletDate.withdrawMin = node["withdrawMin"].AsInt;
            // The key is read with a capital P, so a JSON entry named prompt in lower case would
            // not be picked up.
            walletDate.prompt = node["Prompt"].Value;
            walletDate.timeLimitPrompt = node["timeLimitPrompt"].Value;
            // The withdrawal requirements are kept as a raw JSON object, and whoever reads
            // withdrawCon has to interpret its keys.
            walletDate.withdrawCon = node["withdrawCon"].AsObject;

            walletDate.walletName = (string)node["walletName"];
            // A fresh list is created on each call, so the random messages do not pile up across
            // repeated SetDate calls.
            walletDate.leaveWord = new List<string>();
            JSONArray leaveWords = node["leaveWord"].AsArray;
            for (int i = 0; i < leaveWords.Count; i++)
            {
                walletDate.leaveWord.Add((string)leaveWords[i]);
            }
        }

        public class WalletDate
        {
            public int withdrawMin;//提现金额
            public string prompt;//领取提示
            public string timeLimitPrompt;//时间限制提示
            public string walletName;//钱包名外显名
            public List<string> leaveWord;//钱包沉淀随机留言
            public JSONNode withdrawCon;//提现要求
        }
    }
    #endregion

    #region 改名弹窗的价格
    public PropConfConfig propConfConfig = new PropConfConfig();

    /// <summary>
    /// Maps each PropConfName value to its price data. SetDate must run before
    /// GetPropDateByPropConfName, because the dictionary starts empty and the lookup uses the
    /// indexer rather than a guarded read.
    /// </summary>
    public class PropConfConfig
    {
        private Dictionary<PropConfName, PropDate> propConfDic = new Dictionary<PropConfName, PropDate>();

        public PropConfConfig() { }

        /// <summary>
        /// Builds one PropDate from a price node. It copies the cost type, the public cost and the
        /// public cost string, then creates one JobCost per costPrivate element in array order. An
        /// empty costPrivate array gives an empty list, not null.
        /// </summary>
        public PropDate GetpropList(JSONNode node)
        {
            PropDate propListDate = new PropDate();

            propListDate.costType = node["costType"].AsInt;
            propListDate.cost = node["cost"].AsInt;
            propListDate.costPublic = (string)node["costPublic"];

            JSONArray array = node["costPrivate"].AsArray;
            List<PropDate.JobCost> PrivateList = new List<PropDate.JobCost>();

            for (int i = 0; i < array.Count; i++)
            {
                PropDate.JobCost job = new PropDate.JobCost();
                job.job = array[i]["job"].AsInt;
                job.code = array[i]["code"].Value;

                PrivateList.Add(job);
            }
            propListDate.costPrivate = PrivateList;

            return propListDate;
        }

        public void SetDate(JSONNode node)
        {
            JSONNode modifyNameNode = node["modifyName"];
            // Dictionary.Add throws if the key already exists, so SetDate can run only once per
            // instance. The three Add calls insert every member of PropConfName.
            propConfDic.Add(PropConfName.modifyName, GetpropList(modifyNameNode));

            JSONNode robIdentityNode = node["robIdentity"];

            propConfDic.Add(PropConfName.robIdentity, GetpropList(robIdentityNode));

            JSONNode typhonNode = node["typhon"];

            propConfDic.Add(PropConfName.typhon, GetpropList(typhonNode));
        }

        /// <summary>
        /// Uses the indexer directly. It throws KeyNotFoundException if SetDate has not run, but
        /// afterwards all three enum members are present.
        /// </summary>
        public PropConfConfig.PropDate GetPropDateByPropConfName(PropConfName name)
        {
            return propConfDic[name];
        }

        /// <summary>
        /// Price data for one purchasable action. costType, as its comment gives, decides whether
        /// the public fields or the per-job costPrivate list apply.
        /// </summary>
        public class PropDate
        {
            public int costType;//0:只有公共价格符 1:公共价 2: 私有价格符 3:私有价
            public int cost;//公共价格
            public string costPublic;//公共价格符
            public List<JobCost> costPrivate;



            public class JobCost
            {
                public int job;
                public string code;
            }
        }

        public enum PropConfName
        {
            modifyName = 0,
            robIdentity=1,
            typhon=2
        }

    }

    #endregion

    #region 玩法说明
    public HowToPlayConfig howToPlayConfig = new HowToPlayConfig();

    public class HowToPlayConfig
    {
        public List<HowDate> HowDatalist = new List<HowDate>();
        public HowToPlayConfig() { }
        /// <summary>
        /// Appends one entry per element of node, read by position. The node is therefore expected
        /// to be an array, and calling SetDate twice would list every entry twice.
        /// </summary>
        public void SetDate(JSONNode node)
        {
            for (int i = 0; i < node.Count; i++)
            {
                HowDate howDate = new HowDate();
                howDate.head = (string)node[i]["head"];
                howDate.content = (string)node[i]["content"];

                HowDatalist.Add(howDate);
            }
        }
        public class HowDate
        {
            public string head;
            public string content;
        }
    }
    #endregion

    #region 论坛
    public DrupalConfig drupalConfig = new DrupalConfig();

    public class DrupalConfig
    {
        public List<drupalDate> DrupalDatalist = new List<drupalDate>();
        public DrupalConfig() { }
        /// <summary>
        /// Same pattern as HowToPlayConfig: one head and content pair per array element, appended
        /// in order, with no reset between calls.
        /// </summary>
        public void SetDate(JSONNode node)
        {
            for (int i = 0; i < node.Count; i++)
            {
                drupalDate drupalDate = new drupalDate();
                drupalDate.head = (string)node[i]["head"];
                drupalDate.content = (string)node[i]["content"];

                DrupalDatalist.Add(drupalDate);
            }
        }
        public class drupalDate
        {
            public string head;
            public string content;
        }
    }
    #endregion

    #region Vip配置
    public VipConfig vipConfig = new VipConfig();
    public class VipConfig
    {
        public Dictionary<int, VipData> vipDic = new Dictionary<int, VipData>();
        public VipConfig() { }
        /// <summary>
        /// Walks the array from last element to first. Because vipDic is keyed by level, this order
        /// does not change what GetVipByLevel returns. Each level gets its own award list built
        /// from vipAwardList, and a level that appears twice makes Add throw.
        /// </summary>
        public void SetData(JSONNode node)
        {
            JSONNode array = node.AsArray;
            for (int i = array.Count - 1; i >= 0; i--)
            {
                VipData vipData = new VipData();
                vipData.level = array[i]["level"].AsInt;
                vipData.num = array[i]["num"].AsInt;
                vipData.vipPrefabName = (string)array[i]["vipPrefabName"];
                vipData.vipAwardList = new List<ConfigItem>();

                JSONArray vipAwardArray = array[i]["vipAwardList"].AsArray;

                for (int j = 0; j < vipAwardArray.Count; j++)
                {
                    ConfigItem configItem = new ConfigItem();
                    configItem.code = (string)vipAwardArray[j]["code"];
                    configItem.count = vipAwardArray[j]["count"].AsInt;
                    configItem.timeLimit = vipAwardArray[j]["timeLimit"].AsInt;
                    configItem.des = (string)vipAwardArray[j]["des"];

                    vipData.vipAwardList.Add(configItem);
                }

                vipDic.Add(vipData.level, vipData);
            }
        }
        /// <summary>
        /// Returns null for a level with no entry instead of throwing, so callers must handle null
        /// for levels outside the configured table.
        /// </summary>
        public VipData GetVipByLevel(int vipLevel)
        {
            if (vipDic.ContainsKey(vipLevel))
            {
                return vipDic[vipLevel];
            }
            return null;
        }
        public class VipData
        {
            public int level;
            public int num;
            public string vipPrefabName;

            public List<ConfigItem> vipAwardList;
        }
    }
    #endregion

    #region  系统聊天价格
    public int needMoneyBySendMsg;
    public int nameCost;
    public string nameCostPublic;

    #endregion

    #region  随机服装配置
    public RandomClothesConfig randomClothesConfig = new RandomClothesConfig();

    public class RandomClothesConfig
    {
        public List<SingleRandomDress> randomFemaleDress = new List<SingleRandomDress>();
        public List<SingleRandomDress> randomMaleDress = new List<SingleRandomDress>();
        public RandomClothesConfig() { }

        /// <summary>
        /// Each element of femaleDress and maleDress holds an array of strings that becomes one
        /// SingleRandomDress, so every list is a list of outfits and each outfit is a list of
        /// items. For example, femaleDress with two elements whose arrays hold 2 and 1 strings
        /// gives randomFemaleDress two entries of sizes 2 and 1.
        /// </summary>
        public void SetData(JSONNode node)
        {
            JSONNode femaleDressNode = node["femaleDress"];
            for (int i = 0; i < femaleDressNode.Count; i++)
            {
                JSONArray array = femaleDressNode[i]["array"].AsArray;
                SingleRandomDress singleRandomDress = new SingleRandomDress();
                for (int j = 0; j < array.Count; j++)
                {
                    singleRandomDress.singleRandomDressList.Add((string)array[j]);
                }
                randomFemaleDress.Add(singleRandomDress);
            }
            JSONNode maleDressNode = node["maleDress"];
            for (int i = 0; i < maleDressNode.Count; i++)
            {
                JSONArray array = maleDressNode[i]["array"].AsArray;
                SingleRandomDress singleRandomDress = new SingleRandomDress();
                for (int j = 0; j < array.Count; j++)
                {
                    singleRandomDress.singleRandomDressList.Add((string)array[j]);
                }
                randomMaleDress.Add(singleRandomDress);
            }
        }

        public class SingleRandomDress
        {
            public List<string> singleRandomDressList = new List<string>();
        }

    }
    #endregion
    #region 改名字
    public int roleNameMaxLength;
    #endregion
    #region 钱包提现最大金额
    public int goldWElimit;
    #endregion
    #region 1000币钱包名字
    public string itemWallet;
    #endregion

    #region 职业说明
    public JobDesConfig jobDesConfig = new JobDesConfig();

    public class JobDesConfig
    {
        public Dictionary<Job, JobDes> jobDesDic = new Dictionary<Job, JobDes>();
        public JobDesConfig() { }

        /// <summary>
        /// The job number is cast straight to Job. A C# enum cast does not check that the value is
        /// a defined member, so any integer is accepted as a key. Two entries with the same job
        /// make Add throw.
        /// </summary>
        public void SetData(JSONNode node)
        {
            var array = node.AsArray;
            for (int i = 0; i < array.Count; i++)
            {
                JobDes jobDes = new JobDes();
                jobDes.job = (Job)array[i]["job"].AsInt;
                jobDes.skillDes = (string)array[i]["skillDes"];
                jobDes.goalDes = (string)array[i]["goalDes"];
                jobDesDic.Add(jobDes.job, jobDes);
            }
        }
        /// <summary>
        /// Returns null for a job with no description instead of throwing.
        /// </summary>
        public JobDes GetJobDesByJob(Job job)
        {
            if (jobDesDic.ContainsKey(job))
            {
                return jobDesDic[job];
            }
            return null;
        }
        public class JobDes
        {
            public Job job;
            public string skillDes;
            public string goalDes;
        }
    }
    #endregion

    #region 下载提示列表
    public List<string> downloadTip = new List<string>();
    #endregion

    #region 首充优惠
    public FirstRechargeConfig firstRechargeConfig = new FirstRechargeConfig();
    public class FirstRechargeConfig
    {
        public Dictionary<string, FirstRechargeData> firstRechargeItem = new Dictionary<string, FirstRechargeData>();
        public FirstRechargeConfig() { }
        /// <summary>
        /// Keyed by item code, so two entries with the same code make Add throw. Callers look items
        /// up by code rather than by position.
        /// </summary>
        public void SetData(JSONArray array)
        {
            for (int i = 0; i < array.Count; i++)
            {
                FirstRechargeData date = new FirstRechargeData();
                date.code = (string)array[i]["code"];
                date.count = array[i]["count"].AsInt;
                date.timeLimit = array[i]["timeLimit"].AsInt;

                firstRechargeItem.Add(date.code, date);
            }
        }
        public class FirstRechargeData
        {
            public string code;
            public int count;
            public int timeLimit;
        }
    }
    #endregion

    public string howToPlay;
    public string drupal;
    public string getPrompt;
    public string qq;
    public string wechat;
    public string userAgreement;

    #region 排位赛赛季配置
    public RankSeasonConfig rankSeasonConfig = new RankSeasonConfig();
    public class RankSeasonConfig
    {
        public JSONNode deblocking;//解锁条件

        public List<ScheduledTime> scheduledTime;//预约人数配置
        public NowRankRoom nowRankRoom;//登录的房间
        public List<SeasonInfo> seasonInfo;//赛季信息
        public MatchingInfo matchingInfo;//匹配房间信息
        public string nowSeasonKey;//赛季信息
        public List<string> betAbsScore;//下注注码
        public string betDes;//下注注码
        public int baseAbsScore;//下注起付线
        /// <summary>
        /// Each call replaces the lists and objects below with new instances rather than appending
        /// to them. The order of scheduledTime and of each season's rankDanInfo is kept exactly as
        /// in the JSON, because GetScheduledTime and the two dan lookups scan them from the front.
        /// </summary>
        public void SetData(JSONNode node)
        {
            // The unlock conditions are kept as a raw JSON object for callers to interpret.
            deblocking = node["deblocking"].AsObject;


            JSONArray scheduledTimeNode = node["scheduledTime"].AsArray;
            scheduledTime = new List<ScheduledTime>();
            for (int i = 0; i < scheduledTimeNode.Count; i++)
            {
                ScheduledTime Date = new ScheduledTime();
                Date.onlineNum = scheduledTimeNode[i]["onlineNum"].AsInt;
                Date.time = scheduledTimeNode[i]["time"].AsInt;
                Date.fluctuate = scheduledTimeNode[i]["fluctuate"].AsInt;
                scheduledTime.Add(Date);
            }

            // This node is read here for the room fields and read again below for
            // matchingInfo.readyTime.
            JSONNode nowRankRoomNode = node["nowRankRoom"];
            nowRankRoom = new NowRankRoom();
            nowRankRoom.speakTime = nowRankRoomNode["speakTime"].AsInt;
            nowRankRoom.jobs = new List<int>();
            JSONArray jobArray = nowRankRoomNode["jobs"].AsArray;
            for (int i = 0; i < jobArray.Count; i++)
            {
                nowRankRoom.jobs.Add(jobArray[i].AsInt);
            }
            nowRankRoom.roomType = nowRankRoomNode["roomType"].AsInt;
            nowRankRoom.moldType = nowRankRoomNode["moldType"].AsInt;

            JSONArray seasonInfoNode = node["seasonInfo"].AsArray;
            seasonInfo = new List<SeasonInfo>();
            for (int i = 0; i < seasonInfoNode.Count; i++)
            {
                SeasonInfo season = new SeasonInfo();
                // key, name and seasonTime take the implicit string conversion from JSONNode. key
                // must match nowSeasonKey exactly for this season to be found.
                season.key = seasonInfoNode[i]["key"];
                season.name = seasonInfoNode[i]["name"];
                season.seasonTime = seasonInfoNode[i]["seasonTime"];
                season.rankDanInfo = new List<RankDanInfo>();

                // Dan tiers are kept in JSON order. The lookups below return the first tier whose
                // rankScore is at or below the score, so the tiers should run from highest
                // rankScore to lowest.
                JSONArray rankDanArray = seasonInfoNode[i]["rankDanInfo"].AsArray;

                for (int j = 0; j < rankDanArray.Count; j++)
                {
                    RankDanInfo rankDanInfo = new RankDanInfo();
                    rankDanInfo.key = rankDanArray[j]["key"].AsInt;
                    rankDanInfo.name = rankDanArray[j]["name"];
                    rankDanInfo.iconMax = rankDanArray[j]["iconMax"];
                    rankDanInfo.iconMin = rankDanArray[j]["iconMin"];
                    rankDanInfo.rankScore = rankDanArray[j]["rankScore"].AsInt;
                    rankDanInfo.isDemotion = rankDanArray[j]["isDemotion"].AsBool;
                    rankDanInfo.isBet = rankDanArray[j]["isBet"].AsBool;
                    rankDanInfo.isOverFlow = rankDanArray[j]["isOverFlow"].AsBool;
                    // The tier's award condition is kept as a raw JSONNode.
                    rankDanInfo.awardCon = rankDanArray[j]["awardCon"];

                    rankDanInfo.clientShow = new List<ConfigItem>();
                    JSONArray clientShowNodeArray = rankDanArray[j]["clientShow"].AsArray;

                    // clientShow and clientSeasonShow are filled by two separate loops over two
                    // JSON arrays, so a tier can show different rewards during the season and at
                    // season settlement.
                    for (int y = 0; y < clientShowNodeArray.Count; y++)
                    {
                        ConfigItem configItem = new ConfigItem();

                        configItem.code = (string)clientShowNodeArray[y]["code"];
                        configItem.count = clientShowNodeArray[y]["count"].AsInt;
                        configItem.timeLimit = clientShowNodeArray[y]["timeLimit"].AsInt;
                        configItem.des = (string)clientShowNodeArray[y]["des"];

                        rankDanInfo.clientShow.Add(configItem);
                    }

                    rankDanInfo.clientSeasonShow = new List<ConfigItem>();

                    JSONArray clientSeasonShowArray = rankDanArray[j]["clientSeasonShow"].AsArray;

                    for (int y = 0; y < clientSeasonShowArray.Count; y++)
                    {
                        ConfigItem configItem = new ConfigItem();

                        configItem.code = (string)clientSeasonShowArray[y]["code"];
                        configItem.count = clientSeasonShowArray[y]["count"].AsInt;
                        configItem.timeLimit = clientSeasonShowArray[y]["timeLimit"].AsInt;
                        configItem.des = (string)clientSeasonShowArray[y]["des"];

                        rankDanInfo.clientSeasonShow.Add(configItem);
                    }

                    season.rankDanInfo.Add(rankDanInfo);
                }

                seasonInfo.Add(season);

            }

            matchingInfo = new MatchingInfo();
            // readyTime is read from the nowRankRoom object, not from the rankSeason root.
            matchingInfo.readyTime = nowRankRoomNode["readyTime"].AsInt;
            // nowSeasonKey selects the single season that GetSeasonInfo, GetCurrentRankDanInfo and
            // GetLastRankDanInfo look at.
            nowSeasonKey = (string)node["nowSeasonKey"];
            betDes = (string)node["betDes"];

            betAbsScore = new List<string>();
            // Bet amounts are kept as strings in array order. baseAbsScore is parsed separately as
            // an int.
            JSONArray betAbsScoreNode = node["betAbsScore"].AsArray;

            for (int i = 0; i < betAbsScoreNode.Count; i++)
            {
                betAbsScore.Add((string)betAbsScoreNode[i]);
            }
            baseAbsScore = node["baseAbsScore"].AsInt;
        }
        /// <summary>
        /// Returns the first season whose key equals nowSeasonKey, or null from List.Find when none
        /// matches.
        /// </summary>
        public SeasonInfo GetSeasonInfo()
        {
            SeasonInfo seasonInfo1 = seasonInfo.Find((SeasonInfo tempInfo) =>
             {
                 return tempInfo.key == nowSeasonKey;
             });
            return seasonInfo1;
        }

        /// <summary>
        /// Returns the first tier of the current season whose rankScore is at or below score. With
        /// tiers ordered by rankScore 300, 100, 0 and a score of 150, the 300 tier fails and the
        /// 100 tier is returned. It returns null if no season matches nowSeasonKey or if score is
        /// below every tier.
        /// </summary>
        public RankDanInfo GetCurrentRankDanInfo(int score)
        {
            for (int i = 0; i < seasonInfo.Count; i++)
            {
                if (seasonInfo[i].key == nowSeasonKey)
                {
                    for (int j = 0; j < seasonInfo[i].rankDanInfo.Count; j++)
                    {
                        if (score >= seasonInfo[i].rankDanInfo[j].rankScore)
                        {
                            return seasonInfo[i].rankDanInfo[j];
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the tier just before the one GetCurrentRankDanInfo would pick, which is the next
        /// tier up when tiers are ordered high to low. With rankScores 300, 100, 0 and a score of
        /// 150, it returns the 300 tier. A score of 300 or more matches the first tier and returns
        /// null. A score below every tier returns the last tier.
        /// </summary>
        public RankDanInfo GetLastRankDanInfo(int score)
        {
            RankDanInfo rankDanInfo = null;
            for (int i = 0; i < seasonInfo.Count; i++)
            {
                if (seasonInfo[i].key == nowSeasonKey)
                {
                    for (int j = 0; j < seasonInfo[i].rankDanInfo.Count; j++)
                    {
                        if (score >= seasonInfo[i].rankDanInfo[j].rankScore)
                        {
                            return rankDanInfo;
                        }
                        // The tier is remembered only after the check fails, so the value returned
                        // on a match is always the previous tier, or null for the first one.
                        rankDanInfo = seasonInfo[i].rankDanInfo[j];
                    }
                }
            }
            return rankDanInfo;
        }

        /// <summary>
        /// Scans the thresholds in JSON order and uses the first one whose onlineNum is at or below
        /// the given count, so thresholds should run from largest to smallest. It returns 0 when
        /// the count is below every threshold.
        /// </summary>
        public int GetScheduledTime(int onlineNum)
        {
            for (int i = 0; i < scheduledTime.Count; i++)
            {
                if (onlineNum >= scheduledTime[i].onlineNum)
                {
                    // Unity's integer Random.Range includes the minimum and excludes the maximum,
                    // so time 30 with fluctuate 5 gives a value from 25 to 34. A fluctuate of 0
                    // gives Range(0, 0), which returns 0, so the result is exactly time.
                    return scheduledTime[i].time + Random.Range(-scheduledTime[i].fluctuate, scheduledTime[i].fluctuate);
                }
            }
            return 0;
        }

        public class ScheduledTime
        {
            public int onlineNum;
            public int time;
            public int fluctuate;
        }

        public class NowRankRoom
        {
            public int moldType;
            public int roomType; 
            public List<int> jobs;
            public int speakTime;
        }

        public class RankDanInfo
        {
            public int key;
            public string name;
            public string iconMax;
            public string iconMin;
            public int rankScore;
            public bool isDemotion;
            public bool isBet;
            public bool isOverFlow;
            public JSONNode awardCon;//条件
            public List<ConfigItem> clientShow;//客户端展示的奖励
            public List<ConfigItem> clientSeasonShow;//客户端赛季结算展示的奖励
        }

        public class SeasonInfo
        {
            public string key;
            public string name;
            public string seasonTime;
            public List<RankDanInfo> rankDanInfo;

        }

        public class MatchingInfo
        {
            public int readyTime;
        }
    }

    #endregion

    #region 活跃度配置
    public ActivityConfig activityConfig = new ActivityConfig();
    public class ActivityConfig
    {
        public Dictionary<int, LivenessInfo> livenessInfo;
        /// <summary>
        /// livenessInfo stays null until SetData runs, and each call replaces it. Entries are keyed
        /// by taskId, so two entries with the same task id make Add throw.
        /// </summary>
        public void SetData(JSONNode node)
        {
            JSONArray array = node["livenessInfo"].AsArray;
            livenessInfo = new Dictionary<int, LivenessInfo>();
            for (int i = 0; i < array.Count; i++)
            {
                LivenessInfo info = new LivenessInfo();
                info.icon = array[i]["icon"].Value;
                info.liveness = array[i]["liveness"].AsInt;
                info.taskId = array[i]["taskId"].AsInt;
                livenessInfo.Add(info.taskId, info);
            }
        }
        public class LivenessInfo
        {
            public int liveness;
            public int taskId;
            public string icon;
        }
    }

    #endregion

    #region 主播招募配置
    public AuthenticationConfig authenticationConfig = new AuthenticationConfig();
    public class AuthenticationConfig
    {
        public authenticationData novice;//签约小白主播
        public authenticationData veteran;//老主播
        /// <summary>
        /// When the novice node compares equal to null, the method returns before either field is
        /// assigned. Both novice and veteran then stay null, and readers must check for that.
        /// </summary>
        public void SetData(JSONNode node)
        {
            JSONNode noviceNode = node["novice"];

            if (noviceNode == null)
            {
                return;
            }
            novice = new authenticationData();
            SetAuthenticationData(novice, noviceNode);

            // Only the novice node is tested. Once novice exists, veteran is always created and
            // filled from whatever this lookup returns.
            JSONNode veteranNode = node["veteran"];

            veteran = new authenticationData();

            SetAuthenticationData(veteran, veteranNode);
        }

        /// <summary>
        /// Fills the caller's object in place. It creates a new question list and, for each
        /// question, a new answer list, keeping JSON order so answer positions stay stable for
        /// display.
        /// </summary>
        private void SetAuthenticationData(authenticationData data, JSONNode node)
        {
            data.awardTask = node["awardTask"].AsInt;
            data.percentOfPass = node["percentOfPass"].AsInt;
            data.questions = new List<AuthenticationQuestionsData>();
            JSONArray questionsDataNode = node["questions"].AsArray;

            for (int i = 0; i < questionsDataNode.Count; i++)
            {
                AuthenticationQuestionsData questionsData = new AuthenticationQuestionsData();
                questionsData.explain = questionsDataNode[i]["explain"].Value;
                questionsData.question = questionsDataNode[i]["question"].Value;

                questionsData.answer = new List<AuthenticationAnswerData>();
                JSONArray answerNode = questionsDataNode[i]["answer"].AsArray;
                for (int j = 0; j < answerNode.Count; j++)
                {
                    AuthenticationAnswerData answerData = new AuthenticationAnswerData();
                    answerData.content = answerNode[j]["content"].Value;
                    answerData.isRight = answerNode[j]["isRight"].AsBool;

                    questionsData.answer.Add(answerData);
                }
                data.questions.Add(questionsData);
            }
        }
        public class authenticationData
        {
            public int awardTask;//奖励任务 Id
            public List<AuthenticationQuestionsData> questions;//问题列表
            public int percentOfPass;//及格分数比例
        }

        public class AuthenticationQuestionsData
        {
            public string question;//题目
            public List<AuthenticationAnswerData> answer;//答题
            public string explain;//解析
        }

        public class AuthenticationAnswerData
        {
            public string content;//答题
            public bool isRight;//这个答题是否正确
        }
    }
    #endregion


    #region 进入房间条件配置
    public EnterRoomConfig enterRoomConfig = new EnterRoomConfig();
    public class EnterRoomConfig
    {
        private Dictionary<protocol.v2.MoldType, EnterRoomData> EnterRoomDataDic = new Dictionary<protocol.v2.MoldType, EnterRoomData>();

        public EnterRoomConfig() { }

        /// <summary>
        /// Builds one EnterRoomData per array element, keyed by moldType after an unchecked cast to
        /// the protocol enum. Two entries with the same moldType make Add throw. The unlock
        /// condition is kept as a raw JSONNode, and the unlock action keeps only its clientMacro
        /// string.
        /// </summary>
        public void SetData(JSONArray enterRoomConNode)
        {
            for (int i = 0; i < enterRoomConNode.Count; i++)
            {
                EnterRoomData date = new EnterRoomData();
                date.moldType = (protocol.v2.MoldType)enterRoomConNode[i]["moldType"].AsInt;
                date.deblockingCon = enterRoomConNode[i]["deblockingCon"];
                date.deblockingDes = enterRoomConNode[i]["deblockingDes"].Value;

                JSONNode deblockingOperateNode = enterRoomConNode[i]["deblockingOperate"];

                DeblockingOperate operate = new DeblockingOperate();
                operate.clientMacro = (string)deblockingOperateNode["clientMacro"];
                date.deblockingOperate = operate;

                EnterRoomDataDic.Add(date.moldType, date);
            }
        }

        /// <summary>
        /// Returns null when no entry exists for the room mold type, instead of throwing.
        /// </summary>
        public EnterRoomData GetEnterRoomDataByMoldType(protocol.v2.MoldType moldType)
        {
            if (EnterRoomDataDic.ContainsKey(moldType))
            {
                return EnterRoomDataDic[moldType];
            }
            return null;
        }

        public class EnterRoomData
        {
            public protocol.v2.MoldType moldType;
            public JSONNode deblockingCon;
            public string deblockingDes;
            public DeblockingOperate deblockingOperate;

        }

        public class DeblockingOperate
        {
            public string clientMacro;

        }
    }
    #endregion

    #region  个性情景对话库配置
    public SituationalDialogueConfig situationalDialogueConfig = new SituationalDialogueConfig();
    public class SituationalDialogueConfig
    {
        private Dictionary<int, SialogueData> SialogueDataDic = new Dictionary<int, SialogueData>();
        public List<IdGroup> idGroupList = new List<IdGroup>();
        public SituationalDialogueConfig() { }

        /// <summary>
        /// Runs two independent passes. The first stores each dialogue under its bubbleArrayId and
        /// throws on a repeated id. The second appends id groups as integer lists in JSON order,
        /// and calling SetData twice would append them again. The bubbleArray list from the field
        /// initializer is replaced by a new list during parsing.
        /// </summary>
        public void SetData(JSONNode node)
        {
            JSONArray sialogueArray = node["sialogue"].AsArray;

            for (int i = 0; i < sialogueArray.Count; i++)
            {
                SialogueData data = new SialogueData();
                data.bubbleArrayId = sialogueArray[i]["bubbleArrayId"].AsInt;
                data.bubbleArray = new List<BubbleArray>();

                JSONArray bubbleArray = sialogueArray[i]["bubbleArray"].AsArray;

                for (int j = 0; j < bubbleArray.Count; j++)
                {
                    BubbleArray bubble = new BubbleArray();
                    bubble.bubbleMaster = bubbleArray[j]["bubbleMaster"].AsInt;
                    bubble.chatContent = bubbleArray[j]["chatContent"].Value;
                    bubble.intervalTime = bubbleArray[j]["intervalTime"].AsInt;
                    bubble.showBubbleTime = bubbleArray[j]["showBubbleTime"].AsInt;
                    data.bubbleArray.Add(bubble);
                }

                SialogueDataDic.Add(data.bubbleArrayId, data);
            }

            JSONArray situationalDialogueGroupArray = node["situationalDialogueGroup"].AsArray;

            for (int i = 0; i < situationalDialogueGroupArray.Count; i++)
            {
                IdGroup idGroup = new IdGroup();
                JSONArray idGroupArray = situationalDialogueGroupArray[i]["idGroup"].AsArray;
                idGroup.ids = new List<int>();
                for (int j = 0; j < idGroupArray.Count; j++)
                {
                    idGroup.ids.Add(idGroupArray[j].AsInt);
                }

                idGroupList.Add(idGroup);
            }
        }

        /// <summary>
        /// Returns null for an unknown id, so ids taken from an IdGroup that have no dialogue entry
        /// give null.
        /// </summary>
        public SialogueData GetSialogueDataByID(int id)
        {
            if (SialogueDataDic.ContainsKey(id))
            {
                return SialogueDataDic[id];
            }
            return null;
        }

        public class SialogueData
        {
            public int bubbleArrayId;
            public List<BubbleArray> bubbleArray = new List<BubbleArray>();
        }

        public class BubbleArray
        {
            public int bubbleMaster;
            public string chatContent;
            public int showBubbleTime;
            public int intervalTime;
        }

        public class SituationalDialogueGroup
        {

        }

        public class IdGroup
        {
            public List<int> ids = new List<int>();
        }

    }


    #endregion

    #region 线下比赛活动配置
    public CompetitionConfig competitionConfig = new CompetitionConfig();
    public class CompetitionConfig
    {
        public List<CompetitionData> competitionDataList = new List<CompetitionData>();
        public CompetitionConfig() { }
        /// <summary>
        /// Parses every competition entry completely, including children, exchanges and awards,
        /// before deciding whether to keep it. Entries that are kept are appended in JSON order.
        /// </summary>
        public void SetData(JSONNode node)
        {
            JSONArray array = node.AsArray;
            for (int i = 0; i < array.Count; i++)
            {
                CompetitionData competitionData = new CompetitionData();
                competitionData.moldType = array[i]["moldType"].AsInt;
                competitionData.nowKey = array[i]["nowKey"].Value;
                JSONArray childCompetitionData = array[i]["competitionList"].AsArray;
                competitionData.ChildCompetitionDataList = new List<ChildCompetitionData>();
                for (int j = 0; j < childCompetitionData.Count; j++)
                {
                    ChildCompetitionData childCompetition = new ChildCompetitionData();
                    childCompetition.key = childCompetitionData[j]["key"].Value;
                    childCompetition.name = childCompetitionData[j]["name"].Value;
                    childCompetition.imageName = childCompetitionData[j]["imageName"].Value;
                    childCompetition.tournamentIntroduce = childCompetitionData[j]["tournamentIntroduce"].Value;
                    childCompetition.tournamentTime = childCompetitionData[j]["tournamentTime"].Value;

                    childCompetition.exchange = new List<ExchangeData>();

                    JSONArray exchangeArray = childCompetitionData[j]["exchange"].AsArray;
                    for (int q = 0; q < exchangeArray.Count; q++)
                    {
                        ExchangeData exchangeData = new ExchangeData();
                        exchangeData.taskId = exchangeArray[q]["taskId"].AsInt;
                        exchangeData.isEntity = exchangeArray[q]["isEntity"].AsBool;
                        exchangeData.exchangeItemId = new List<string>();

                        JSONArray exchangeItemIdArray = exchangeArray[q]["exchangeItemId"].AsArray;

                        for (int w = 0; w < exchangeItemIdArray.Count; w++)
                        {
                            exchangeData.exchangeItemId.Add(exchangeItemIdArray[w].Value);
                        }

                        childCompetition.exchange.Add(exchangeData);
                    }

                    childCompetition.awardTime = childCompetitionData[j]["awardTime"].Value;
                    childCompetition.isShowRank = childCompetitionData[j]["isShowRank"].AsBool;

                    childCompetition.awards = new List<AwardsData>();

                    JSONArray awardsNode = childCompetitionData[j]["awards"].AsArray;

                    for (int s = 0; s < awardsNode.Count; s++)
                    {
                        AwardsData awardsData = new AwardsData();
                        awardsData.des = awardsNode[s]["des"].Value;
                        awardsData.awardItemList = new List<ConfigItem>();
                        JSONArray awardItemListNode = awardsNode[s]["awardItemList"].AsArray;
                        for (int d = 0; d < awardItemListNode.Count; d++)
                        {
                            ConfigItem configItem = new ConfigItem();
                            configItem.code = (string)awardItemListNode[d]["code"];
                            configItem.count = awardItemListNode[d]["count"].AsInt;
                            configItem.timeLimit = awardItemListNode[d]["timeLimit"].AsInt;
                            configItem.des = (string)awardItemListNode[d]["des"];
                            awardsData.awardItemList.Add(configItem);
                        }
                        childCompetition.awards.Add(awardsData);
                    }
                    competitionData.ChildCompetitionDataList.Add(childCompetition);
                }

                // An entry whose nowKey is null or empty is dropped here. Each kept entry
                // therefore has a key that the ChildCompetitionData property can search for.
                if (!string.IsNullOrEmpty(competitionData.nowKey))
                {
                    competitionDataList.Add(competitionData);
                }
            }
        }

        public class CompetitionData
        {
            public int moldType;
            public string nowKey;
            public List<ChildCompetitionData> ChildCompetitionDataList;

            private ChildCompetitionData childCompetitionData;

            /// <summary>
            /// Searches ChildCompetitionDataList on first access for the child whose key equals
            /// nowKey, then caches it. A null result is not cached, so the search repeats on each
            /// access. Once a match is cached, later changes to nowKey or to the list do not change
            /// what is returned.
            /// </summary>
            public ChildCompetitionData ChildCompetitionData
            {
                get
                {
                    if (childCompetitionData == null)
                    {
                        childCompetitionData = ChildCompetitionDataList.Find((ChildCompetitionData info) =>
                         {
                             return info.key == nowKey;
                         });
                    }
                    return childCompetitionData;
                }
            }

        }

        public class ChildCompetitionData
        {
            public string key;
            public string name;
            public string imageName;
            public string tournamentIntroduce;
            public string tournamentTime;
            public List<ExchangeData> exchange;
            public string awardTime;
            public bool isShowRank;
            public List<AwardsData> awards;
        }
        public class ExchangeData
        {
            public int taskId;
            public bool isEntity;
            public List<string> exchangeItemId;
        }

    }
    #endregion

    #region  房间配置
    public RoomConfig roomConfig = new RoomConfig();
    public class RoomConfig
    {
        public RoomData roomData = new RoomData();
        public RoomConfig() { }
        /// <summary>
        /// Writes into the existing roomData object, overwriting roomMaxNameSize and replacing
        /// sysRoomInfoList with a new list built from sysRoomInfo in JSON order.
        /// </summary>
        public void SetData(JSONNode node)
        {
            roomData.roomMaxNameSize = node["roomMaxNameSize"].AsInt;
            var sysRoomInfoArray = node["sysRoomInfo"].AsArray;
            roomData.sysRoomInfoList = new List<SysRoomInfo>();

            for (int i = 0; i < sysRoomInfoArray.Count; i++)
            {
                SysRoomInfo sysRoomInfo = new SysRoomInfo();
                sysRoomInfo.moldType = sysRoomInfoArray[i]["moldType"].AsInt;
                sysRoomInfo.roomType = sysRoomInfoArray[i]["roomType"].AsInt;
                sysRoomInfo.jobs = new List<int>();
                var jobsArray = sysRoomInfoArray[i]["jobs"].AsArray;
                for (int j = 0; j < jobsArray.Count; j++)
                {
                    sysRoomInfo.jobs.Add(jobsArray[j].AsInt);
                }
                roomData.sysRoomInfoList.Add(sysRoomInfo);
            }
        }

        /// <summary>
        /// Returns the first system room whose moldType matches, or null when none does.
        /// </summary>
        public SysRoomInfo GetSysRoomInfoByMoldType(int moldType)
        {
            SysRoomInfo sysRoomInfo = roomData.sysRoomInfoList.Find((SysRoomInfo info) =>
             {
                 return info.moldType == moldType;
             });
            return sysRoomInfo;
        }

        public class RoomData
        {
            public List<SysRoomInfo> sysRoomInfoList;
            public int roomMaxNameSize;
        }
        public class SysRoomInfo
        {
            public int moldType;
            public int roomType;
            public List<int> jobs;
        }
    }

    #endregion

    #region  初始化服装

    public TemplateRoleConfig templateRoleConfig = new TemplateRoleConfig();
    public class TemplateRoleConfig
    {
        public List<string> initDressBoy;
        public List<string> initDressGirl;
        public TemplateRoleConfig() { }
        /// <summary>
        /// Replaces both starting outfit lists with new lists on each call. Each list keeps the
        /// item strings in JSON order.
        /// </summary>
        public void SetData(JSONNode node)
        {
            JSONArray initDressBoyArray = node["initDressBoy"].AsArray;
            initDressBoy = new List<string>();
            for (int i = 0; i < initDressBoyArray.Count; i++)
            {
                initDressBoy.Add((string)initDressBoyArray[i]);
            }
            JSONArray initDressGirlArray = node["initDressGirl"].AsArray;
            initDressGirl = new List<string>();
            for (int i = 0; i < initDressGirlArray.Count; i++)
            {
                initDressGirl.Add((string)initDressGirlArray[i]);
            }
        }
        /// <summary>
        /// Builds the starting equipment for a new role. sex 0 uses initDressGirl, and any other
        /// value uses initDressBoy. Each item string is mapped through ConfigManager.ItemConfig to
        /// a dress id and through ElementsDB to a character element. That element's category, as an
        /// int, becomes the key and the item string the value. ItemConfig and ElementsDB must
        /// therefore be loaded before this call.
        /// </summary>
        public protocol.v2.EquipInfo GetInitEquip(int sex)
        {
            protocol.v2.EquipInfo equipInfo = new protocol.v2.EquipInfo();
            if (sex == 0)
            {
                for (int i = 0; i < initDressGirl.Count; i++)
                {
                    CharacterElement.ElementCategory category = ConfigManager.ElementsDB.GetCharacterElementById(ConfigManager.ItemConfig.GetDressIDByItemID(initDressGirl[i])).category;
                    protocol.v2.IntStrME intStrME = new protocol.v2.IntStrME();
                    intStrME.key = (int)category;
                    intStrME.value = initDressGirl[i];
                    equipInfo.equipMap.Add(intStrME);
                }
            }
            else
            {
                for (int i = 0; i < initDressBoy.Count; i++)
                {
                    CharacterElement.ElementCategory category = ConfigManager.ElementsDB.GetCharacterElementById(ConfigManager.ItemConfig.GetDressIDByItemID(initDressBoy[i])).category;
                    protocol.v2.IntStrME intStrME = new protocol.v2.IntStrME();
                    intStrME.key = (int)category;
                    intStrME.value = initDressBoy[i];
                    equipInfo.equipMap.Add(intStrME);
                }
            }
            return equipInfo;
        }
    }
    #endregion

    #region  奖励列表

    /// <summary>
    /// One award tier with a description and its item list, used by each competition's awards list.
    /// </summary>
    public class AwardsData
    {
        public string des;
        public List<ConfigItem> awardItemList;
    }
    #endregion
}
