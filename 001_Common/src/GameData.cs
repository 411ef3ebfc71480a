/*
 * Groups stateless client helpers behind a lazily created instance. These cover string keys for
 * guide and settings flags, job-to-sprite and job-to-name lookups built on first use, item
 * validity and count labels, and dan-icon loading from web asset bundles. They also include
 * role-panel setup for a room and time conversions. Server timestamps are treated as milliseconds
 * since the Unix epoch, and SitItemTimeOrCount pairs them with DataPool's estimated server time.
 * The remaining members are small text checks and ID or package-name helpers.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Collections.Generic;
using System;

public class GameData {
    private static GameData mInstance = null;

    /// <summary>
    /// 引导说明
    /// </summary>
    public const string guideStepMainUI = "guideStepMainUI";//引导第一次进入UI
    public const string guideStepRoomUI = "guideStepRoomUI";//引导第一次进入UI
    public const string guideStepShopUI = "guideStepShopUI";//引导第一次进入UI
    public const string guideStepCreateRoomUI = "guideStepCreateRoomUI";//引导第一次进入UI

    /// <summary>
    /// 显示首次收到邀请  没点击后台的话显示
    /// </summary>
    public const string settingInviteGame = "settingInviteGame";//是否打开邀请对战提示

    public const string settingApplyFriend = "settingApplyFriend";//是否打开申请好友

    public const string settingBackgroundMusic = "settingBackgroundMusic";//是否添加背景音乐

    public const string currentSeason = "currentSeason";//当前赛季信息

    public const string isOpenDeblockingQualifyingUI = "isOpenDeblockingQualifyingUI";//是否打开解锁连胜段位



    public const string openAnswerQuestionUI = "openAnswerQuestionUI";//限时答题打开次数



    /// <summary>
    /// 收货人姓名
    /// </summary>
    public const string ReceiverAddressName = "receiverAddressName";
    /// <summary>
    /// 收货人电话
    /// </summary>
    public const string ReceiverAddressPhone = "receiverAddressPhone";
    /// <summary>
    /// 收货人地区
    /// </summary>
    public const string ReceiverAddressArea = "receiverAddressArea";
    /// <summary>
    /// 收货人详细地址
    /// </summary>
    public const string ReceiverAddressDetailAddress = "ReceiverAddressDetailAddress";

    /// <summary>
    /// 收款人真实姓名
    /// </summary>
    public const string ReceiverAddRealName = "receiverAddRealName";
    /// <summary>
    /// 收款人支付宝账号
    /// </summary>
    public const string ReceiverAddAlipayCount = "receiverAddAlipayCount";

    public const string Username = "Username";
    public const string Password = "Password";

    Dictionary<Job, string> JobSpriteList;
    Dictionary<Job, string> JobTextList;

    public static GameData Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new GameData();
            }
            return mInstance;
        }
    }


    public Dictionary<PlayerClickButton.SkillImage, GameObject> skillPrefabDic = new Dictionary<PlayerClickButton.SkillImage, GameObject>();



    public string GetJobSprite(Job job)
    {
        if (JobSpriteList == null)
        {
            JobSpriteList = new Dictionary<Job, string>();
            AddJobNameToList();
        }

        if (JobSpriteList.ContainsKey(job))
        {
            return JobSpriteList[job];
        }

        return null;
    }


    public string GetJobName(Job job)
    {
        if (JobTextList == null)
        {
            JobTextList = new Dictionary<Job, string>();
            AddJobTextNameToList();
        }

        // Returns null for None, GOODPEOPLE, GOD, SILVERWATER and GOLDWATER, which have sprites
        // but no name entry.
        if (JobTextList.ContainsKey(job))
        {
            return JobTextList[job];
        }

        return null;
    }

    public string GetJobBigTexture(Job job)
    {
        if (job == Job.CIVILIAN)
        {
            return "paiPingminpai";
        }
        else if (job == Job.THIEF)
        {
            return "paiDaozei";
        }
        else if (job == Job.GUARD)
        {
            return "paiShouwei";
        }
        else if (job == Job.HUNTER)
        {
            return "paiLieren";
        }
        else if (job == Job.HYBRID)
        {
            return "paiHunxueer";
        }
        else if (job == Job.IDIOT)
        {
            return "paiBaici";
        }
        else if (job == Job.SEER)
        {
            return "paiYuyanjia";
        }
        else if (job == Job.SORCERESS)
        {
            return "paiNvwuPai";
        }
        else if (job == Job.WEREWOLF)
        {
            return "paiLangrenPai";
        }
        // Any job not listed above, including CUPID, falls back to the same name as CIVILIAN.
        return "paiPingminpai";
    }




    /// <summary> 折扣显示商品时间或者数量 </summary>
    public void SitItemTimeOrCount(Item item,Transform Lbl_time)
    {
        // Dress items show permanence or remaining time and props show the owned count; any other
        // item leaves the label unchanged.
        if (item.Info.IsDress)
        {
            // A validityTime of 0 marks a permanent item, and the count suffix appears only when
            // more than one is held.
            if (item.validityTime == 0)
            {
                if (item.Count > 1)
                {
                    Lbl_time.SetText(string.Format(L10N.Localize("<color=#fec017ff>永久</color><color=#f5e8d6>x{0}</color>"), item.Count));
                }
                else {
                    Lbl_time.SetText(L10N.Localize("<color=#fec017ff>永久</color>"));
                }
                
            }
            else {
                // validityTime is an epoch-millisecond expiry, so ss is the time left, measured
                // from the estimated server time.
                TimeSpan ss = Instance.GetDifferenceDateTimeByMilliseconds(DataPool.Instance.ServerTimeUtc, item.validityTime);
                // Examples: 30 minutes left shows 30 minutes, 90 minutes is 1.5 hours and shows 1
                // hour, and 50 hours shows 2 days. Exactly zero hours matches none of the range
                // checks and falls through to the day label, which then shows 0 days.
                if (ss.TotalHours < 0)
                {
                    Lbl_time.SetText(L10N.Localize("已过期"));
                }
                else if (ss.TotalHours < 1 && ss.TotalHours > 0)
                {
                    Lbl_time.SetText(string.Format(L10N.Localize("剩余<color=#fec017ff>{0}分钟</color>"), ss.Minutes));
                }
                else if (ss.TotalHours < 24 && ss.TotalHours > 0)
                {
                    Lbl_time.SetText(string.Format(L10N.Localize("剩余<color=#fec017ff>{0}小时</color>"), (int)ss.TotalHours));
                }
                else
                {
                    Lbl_time.SetText(string.Format(L10N.Localize("剩余<color=#fec017ff>{0}天</color>"), (int)ss.TotalDays));
                }
            }
        }
        else if (item.Info.IsProps)
        {
            Lbl_time.SetText(string.Format(L10N.Localize("拥有<color=#fec017ff>{0}</color>个"), item.Count));
        }
    }

    /// <summary>
    /// 段位图片
    /// </summary>
    /// <param name="sortOrder">排序等级ID</param>
    /// <param name="iconPrefabName">预制体名称</param>
    /// <param name="parent"></param>
    public void GradingShow(int sortOrder, string iconPrefabName, Transform parent,System.Action<GameObject> itemCallBack = null)
    {
        if (!string.IsNullOrEmpty(iconPrefabName))
        {
            // iconPrefabName must have the form bundle@asset. The part before the first @ names
            // the web asset bundle, and the part after it names the prefab inside that bundle.
            string[] iconArray = iconPrefabName.Split('@');
            PriteNor.WebAssetManager.RequestWebAsset(iconArray[0], typeof(AssetBundle), (ok, asset) =>
            {
                // On a failed download nothing is created and itemCallBack is not invoked.
                if (ok)
                {
                    var prefab = (asset.Asset as AssetBundle).LoadAsset<GameObject>(iconArray[1]);
                    GameObject pic = StaticFuntion.CreatePrefabSetZero(prefab, parent);
                    pic.transform.localPosition = Vector3.zero;
                    // A sortOrder of -1 leaves depths untouched. Otherwise the icon root gets
                    // sortOrder + 2 and its Img_dan child gets sortOrder + 1; for example, 5 gives
                    // 7 and 6.
                    if (sortOrder != -1)
                    {
                        pic.GetOrAdd<UiDepth>().SetDepth(sortOrder + 2, 0);
                        pic.transform.Find("Comp_child/Img_dan").GetOrAdd<UiDepth>().SetDepth(sortOrder + 1, 2);

                    }

                    if (itemCallBack != null)
                    {
                        itemCallBack(pic);
                    }
                }
            });
        }
    }

    /// <summary>
    /// 首页  房间  显示这一局玩家的角色
    /// </summary>
    public void SetRole(List<int> jobs, int roomType, Transform Comp_role)
    {
        // Entries 10 and 1 are appended to the caller's list itself, so both images are always
        // shown and the list still holds them after the call.
        jobs.Add(10);
        jobs.Add(1);
        for (int i = 0; i < jobs.Count; i++)
        {
            Comp_role.Find(string.Format("Img_role_{0}", jobs[i])).SetActive(true);
            if (jobs[i] == 1)
            {
                // Only room types 6, 9 and 12 set a number, giving 2, 3 and 4; other room types
                // leave the label as it was.
                if (roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", jobs[i])).Find("Lbl_werewolfNum").SetText("2");
                }
                else if (roomType == 9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", jobs[i])).Find("Lbl_werewolfNum").SetText("3");
                }
                else if (roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", jobs[i])).Find("Lbl_werewolfNum").SetText("4");
                }
            }
            else if (jobs[i] == 10)
            {
                int num = 0;
                // Counts the entries equal to 8 or 6 and subtracts that count from the room's base
                // number. Example: jobs {8, 3} with room type 9 becomes {8, 3, 10, 1} and num is
                // 1, so Lbl_civilianNum reads 2 and Lbl_werewolfNum reads 3.
                for (int j = 0; j < jobs.Count; j++)
                {
                    if (jobs[j] == 8 || jobs[j] == 6)
                    {
                        num++;
                    }
                }
                if (roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", jobs[i])).Find("Lbl_civilianNum").SetText((2 - num).ToString());
                }
                else if (roomType == 9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", jobs[i])).Find("Lbl_civilianNum").SetText((3 - num).ToString());
                }
                else if (roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", jobs[i])).Find("Lbl_civilianNum").SetText((4 - num).ToString());
                }
            }
        }
    }









    /// <summary>
    /// Called once from GetJobSprite to fill the sprite map. Dictionary.Add would throw on a second
    /// call, so this relies on the null check there.
    /// </summary>
    void AddJobNameToList()
    {
        JobSpriteList.Add(Job.CIVILIAN, "pingMing");
        JobSpriteList.Add(Job.GUARD, "shouWei");
        JobSpriteList.Add(Job.CUPID, "qiuBiTe");
        JobSpriteList.Add(Job.HUNTER, "lieRen");
        JobSpriteList.Add(Job.HYBRID, "hunXeiEr");
        JobSpriteList.Add(Job.IDIOT, "baiCi");
        JobSpriteList.Add(Job.SEER, "yuYanJia");
        JobSpriteList.Add(Job.SORCERESS, "nvWu");
        JobSpriteList.Add(Job.THIEF, "daoZei");
        JobSpriteList.Add(Job.WEREWOLF, "langRen");
        JobSpriteList.Add(Job.None, "WenHao");
        JobSpriteList.Add(Job.GOODPEOPLE, "haoRen");
        JobSpriteList.Add(Job.GOD, "shen");
        JobSpriteList.Add(Job.SILVERWATER, "yinshui");
        JobSpriteList.Add(Job.GOLDWATER, "jinshui");

    }

    void AddJobTextNameToList()
    {
        JobTextList.Add(Job.CIVILIAN, "平民");
        JobTextList.Add(Job.GUARD, "守卫");
        JobTextList.Add(Job.CUPID, "丘比特");
        JobTextList.Add(Job.HUNTER, "猎人");
        JobTextList.Add(Job.HYBRID, "混血儿");
        JobTextList.Add(Job.IDIOT, "白痴");
        JobTextList.Add(Job.SEER, "预言家");
        JobTextList.Add(Job.SORCERESS, "女巫");
        JobTextList.Add(Job.THIEF, "盗贼");
        JobTextList.Add(Job.WEREWOLF, "狼人");
    }


    /// <summary>
    /// 计算两个时间之间相差秒数
    /// </summary>
    public int GetTimeDifference(DateTime localTime, long secondTimePoint)
    {
        // Returns the signed whole seconds from localTime until the timestamp, truncated toward
        // zero. Example: a timestamp of 60000 ms against a localTime 30 s after the epoch gives
        // 30, and a past timestamp gives a negative value.
        DateTime begin = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(secondTimePoint);
        int s = (int)(begin - localTime).TotalSeconds;
        return s;
    }

    public int GetTimeDifferenceBeginTime(DateTime localTime, long beginTimePoint)
    {
        DateTime begin = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(beginTimePoint);
        int s = (int)(localTime - begin).TotalSeconds;
        return s;
    }


    public DateTime GetDateTimeByMilliseconds(long time)
    {
        return new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(time);
    }

    public DateTime ToDateTime(string time)
    {
        DateTimeFormatInfo myDTFI = new DateTimeFormatInfo();
        // Parses the text with a slash-separated year/month/day short date pattern; input that
        // cannot be read this way throws FormatException.
        myDTFI.ShortDatePattern = "yyyy/MM/dd";
        return Convert.ToDateTime(time, myDTFI);
    }

    public TimeSpan GetDifferenceDateTimeByMilliseconds(DateTime localTime, long time)
    {
        // The result is positive while the timestamp lies after localTime, and SitItemTimeOrCount
        // relies on this sign to detect expiry.
        return new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(time) - localTime;
    }

    public TimeSpan GetDifferenceDateTime(DateTime localTime, DateTime time)
    {
        return time - localTime;
    }

    public static string GetTimeStamp()
    {
        // Convert.ToInt64 rounds the double to the nearest second, with halves going to the even
        // number, rather than truncating.
        return System.Convert.ToInt64((System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
    }


    public string ReplaceChar(string str)
    {
        // Turns escaped two-character sequences, a backslash followed by t or n, into real tab and
        // newline characters.
        str = str.Replace("\\t", "\t");
        str = str.Replace("\\n", "\n");

        return str;
    }
    public static string Striphtml(string strhtml)
    {
        // Removes each span from a < up to the next >, so <b>hi</b> becomes hi; a < with no later
        // > is kept.
        string strOutput = Regex.Replace(strhtml, "<[^>]*>", string.Empty);//过滤<>及其里面的内容
        return strOutput;
    }
    public static bool CheckPass(string pwd)
    {
        if (string.IsNullOrEmpty(pwd))
        {
            return false;
        }
        // Accepts only 6 to 20 ASCII letters or digits: abc123 passes, while abc12 and abc 123
        // fail.
        string pattern = "^[0-9a-zA-Z]{6,20}$";
        Regex reg = new Regex(pattern);
        return reg.IsMatch(pwd);
    }


    public string GenerateStringID()
    {
        long i = 1;
        // Multiplies (byte + 1) over the 16 GUID bytes, and the long product wraps in the default
        // unchecked context. The current local Ticks are then subtracted, and the result is
        // printed as lowercase hex, which is 16 digits when negative.
        foreach (byte b in Guid.NewGuid().ToByteArray())
        {
            i *= (((int)b) + 1);
        }
        return string.Format("{0:x}", i - DateTime.Now.Ticks);
    }

    public static string GetPackageName()
    {
        // Works only on Android, where it asks the current Unity activity for its package name
        // through the Java bridge.
        AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = ajc.GetStatic<AndroidJavaObject>("currentActivity");
        string packageName = currentActivity.Call<string>("getPackageName");
        return packageName;
    }
}
