// Role numbers shared with the server and config tables: room icons are Img_role_<n>, 10 is the civilian icon (see QualifyingWaitingUI).
public enum Job
{
    /// <summary>
    /// NOJOB and None both stand for 0, so Enum.ToString or Enum.GetName on a zero Job may give
    /// either name. Compare Job values by number, not by name.
    /// </summary>
    NOJOB = 0,
    None = 0,
    WEREWOLF = 1,
    SEER = 2,
    HUNTER = 3,
    SORCERESS = 4,
    GUARD = 5,
    THIEF = 6,
    CUPID = 7,
    HYBRID = 8,
    IDIOT = 9,
    CIVILIAN = 10,
    /// <summary>
    /// MAX is another name for 10, the same value as CIVILIAN. A loop from 1 to MAX covers 1 to 10
    /// and stops before GOODPEOPLE, GOD, SILVERWATER and GOLDWATER (11 to 14).
    /// </summary>
    MAX = 10,
    GOODPEOPLE = 11,
    GOD = 12,
    SILVERWATER = 13,
    GOLDWATER = 14,
}

/// <summary>
/// Uses the same numbers as the matching Job members but has no member for 7. Casting Job.CUPID (7)
/// to Identity gives an unnamed value that Enum.IsDefined rejects.
/// </summary>
public enum Identity
{
    Werewolf = 1,
    Seer = 2,
    Hunter = 3,
    Sorceress = 4,
    Guard = 5,
    Thief = 6,
    Hybrid = 8,
    Idiot = 9,
    Civilian = 10,
}

public enum ProtoJob
{
    /// <summary>
    /// Hunter is 3 like Job.HUNTER, and Witch is 4, the number Job calls SORCERESS, so a cast
    /// between these enums keeps the number.
    /// </summary>
    Hunter = 3,
    Witch = 4,
}

public enum ENGameJob
{
    /// <summary>
    /// Shares Job's numbers under other names: PROPHET is 2 like SEER, WITCH is 4 like SORCERESS
    /// and PLAYER is 10 like CIVILIAN.
    /// </summary>
    ENGameJob_WEREWOLF = 1,
    ENGameJob_PROPHET = 2,
    ENGameJob_WITCH = 4,
    ENGameJob_PLAYER = 10,
}

public enum ENGameNum
{
    SIX = 6,
    NINE = 9,
    TWELVE = 12,
}

public enum ProtoMoldType
{
    /// <summary>
    /// Runs from 0 to 3, while ENMoldType's only member is 4, so the two ranges never overlap.
    /// </summary>
    MatchFairy6 = 0,
    MatchFairy9 = 1,
    MatchFairy12 = 2,
    MatchMoonLight = 3,
}

public enum ENMoldType
{
    ENMoldType_5V1QUALIFYING = 4,
}

public enum GameProcess
{
    DAY = 0,
}

namespace protocol.v2
{
    public enum PlayerExecType
    {
        DaoZeiXuanPai = 1,
        DaoZeiXuanZe = 2,
        HunXueErHunRen = 3,
        YuYanJiaYanRen = 4,
        ShouWeiShouRen = 5,
        LangRenShaRen = 6,
        LangRenZiBao = 7,
        NvWuJiuRen = 8,
        NvWuDuRen = 9,
        ShangJing = 10,
        TuiShui = 11,
        JingZhangTouPiao = 12,
        JingZhangDangXuan = 13,
        JingZuoJingYou = 14,
        JingHuiPingAnYe = 15,
        JingHuiFangZhu = 16,
        JingHuiYiJiao = 17,
        YiJiaoJingHui = 18,
        FangZhuTouPiao = 19,
        FangZhuPkTouPiao = 20,
        LieRenDaiRen = 21,
        BaiChiShenFen = 22,
        RenLang = 23,
        QiangShenFen = 24,
        JiFenJiaMa = 25,
    }
}

// ExecGameNotify.operProcess: RoomUI handles 1-7 and -100/-101 by number.
public enum OperProcessType
{
    None = 0,
    ZhiBiaoKaiShi = 1,
    HunXueKaiShi = 2,
    YuYanJiaKaiShi = 3,
    ShouWeiKaiShi = 4,
    LangRenKaiShi = 5,
    NvWuKaiShi = 6,
    JingZhangKaiShi = 7,
    JingZhangJingXuanFa = 8,
    JingZhangFaYan = 9,
    JingZhangJingXuanPk_Fa = 10,
    JingZhangPkFaYan = 11,
    JingZhangTouPiao = 12,
    JingZhangPkTouPiao = 13,
    HeiYeJieShu = 14,
    JingZuoJingYou = 15,
    ChengRenZhenFa = 16,
    FangZhuFaYan = 17,
    FangZhuFaYanPk = 18,
    FangZhuPkFaYan = 19,
    FangZhuTouPiao = 20,
    FangZhuPkTouPiao = 21,
    FangZhuJuTouPiao = 22,
    FangZhuFangZhu = 23,
    BaoTouFangZhu = 24,
    TouPiaoJieGuo = 25,
    YiJiaoJingHui = 26,
    PpLieRenKaiShi = 27,
    PpLieRenZhuangYu = 28,
    LaFeiJinMiYu = 29,
    LangRenZiBao = 30,
    LiuChengHeBin = 31,
    NvWuZhiXingDongZuo = 32,
    /// <summary>
    /// These two negative members lie outside the 0 to 32 run. A range check such as value &gt;= 1
    /// &amp;&amp; value &lt;= 32 leaves them out.
    /// </summary>
    TianAnWanJie = -100,
    TianDuanKaiShi = -101,
}

// Replay execType; 0 means nothing was done.
public enum OperExecType
{
    ZhiBiaoYanShi = 1,
    HunXueYanShi = 2,
    YuYanJiaYanShi = 3,
    ShouWeiYanShi = 4,
    LangRenYanShi = 5,
    NvWuYanShi_药 = 6,
    NvWuYanShi_毒 = 7,
    JingZhangJingXuanWang = 8,
    JingZhangTouPiao = 9,
    ChengRenZhenFa = 10,
    FangZhuTouPiao = 11,
    LieRenLaQiang = 12,
    BaiChiZhenFaFang = 13,
}

public enum MechanismState
{
    shijian = 1,
}

// PlayerExecAnswer.state (PLResponse and State read the same field).
public enum PlayerExecStateType
{
    Success = 0,
    Wrong = 1,
    Dead = 2,
    SameTargetWithPreGuard = 3,
    TargetDead = 4,
    PlayerDead = 5,
    PlayerExeced = 6,
    ConnotOperateSelf = 7,
    ConnotVoteForTargetByPk = 8,
    YourIdentityWrong = 9,
    JobGrabbed = 10,
}

public enum PLResponse
{
    Success = 0,
    /// <summary>
    /// Fail is 10, the same number as PlayerExecStateType.JobGrabbed, so a state of 10 reads as
    /// Fail here and as JobGrabbed there. States 1 to 9 have no PLResponse name.
    /// </summary>
    Fail = 10,
}

public enum State
{
    ProtoSuccess = 0,
}

// ProcessData.hasSkill; 0 means no skill.
public enum SkillType
{
    HunterSkill = 1,
    HandedOverBadgeSkill = 2,
    BothSkillAndHandedOveringBadge = 3,
}

public static class DeadReason
{
    /// <summary>
    /// Declared as a const int rather than an enum member, so it compares with an int field without
    /// a cast.
    /// </summary>
    public const int NOTDEAD = 0;
}

public enum MatchingState
{
    MatchingIdle = 0,
    MatchingReady = 1,
}

public enum MatchRoomNotifyState
{
    ready = 0,
    notEnded = 1,
    punish = 2,
}

// CreateRoomAnswer.state; RoomExist (0) closes the form.
public enum ErrorType
{
    RoomExist = 0,
    NotExist = 1,
    PlayerState = 2,
    RoundNotEnd = 3,
    SystemError = 4,
}

public enum GameState
{
    InTheHall = 0,
    InTheRoom = 1,
}

public enum ChatChannel
{
    All = 0,
    Regiment = 1,
    Room = 2,
    WorldTrumpet = 3,
    BigWorldTrumpet = 4,
    PrivateChat = 5,
    System = 6,
}

public enum ChatMessageType
{
    Text = 0,
    Voice = 1,
}

public enum ChatGameTag
{
    normal = 0,
    turntable = 1,
    WhoIsUndercover = 2,
}

public enum ChatImageType
{
}

public enum WildcardType
{
    dangqian = 0,
    shijie = 1,
    wutuan = 2,
    laba = 3,
    gonggao = 4,
}

public enum CategoryLabel
{
    /// <summary>
    /// None at 0 is what a new CategoryLabel field holds; it is separate from all, which is 1.
    /// </summary>
    None = 0,
    all = 1,
    hair = 2,
    face = 3,
    ear = 4,
    eye = 5,
    faceBelow = 6,
    faceMiddle = 7,
    faceUp = 8,
    hairOrnament = 9,
    rahmen = 10,
}

// storeConfig moneyType.
public enum CurrencyType
{
    /// <summary>
    /// None at 0 is what a moneyType that was never set reads as; Coin is 1 and Gem is 2.
    /// </summary>
    None = 0,
    Coin = 1,
    Gem = 2,
}

public enum LocaleType
{
}
