/*
 * Game mode for the hall. Setting gameState runs ChangeGameState, which clears roomID, starts or
 * stops the background music based on the client setting, and acts on a pending invite stored by
 * SetInviteOrFollow. OnEnable subscribes to backend and deep-link events, and OnDisable
 * unsubscribes from the same set. The handlers re-enter the last room, accept friend invites,
 * restore a deep-linked room and show rank-tier changes. AutoEnterRoom picks one way back into a
 * room, and the autoEnterRoom flag makes the last-room answer act only the first time.
 */
using System;
using UnityEngine;
using protocol.v2;

public class WorldMode : GameMode
{
    public bool isInvite;
    public string inviteCode = string.Empty;
    public int inviteRoomID;
    private InviteFriendToRoomNotify inviteFriendToRoomNotify;
    private GameState _gameState = GameState.InTheHall;
    public bool autoEnterRoom;
    public bool showSituationalDialogue;
    public Action<MoldType> openLastUIEvent;
    /// <summary>
    /// The base call runs first. When starting, the name M_P2 uses the clip preloaded in InitData,
    /// so that case needs Start to have run, and any other name is passed to AudioManager by name.
    /// </summary>
    public override void PLayBackgroundMusic(bool start, string musicName)
    {
       
        base.PLayBackgroundMusic(start, musicName);
        if (start)
        {
            if (musicName.Equals("M_P2"))
            { 
                currentBackgroundMusic = AudioManager.PlayCycle(nightBackgroundSound);
            }
            else
                currentBackgroundMusic = AudioManager.PlayCycle(musicName);
        }
    }
    private AudioClip nightBackgroundSound;//夜晚背景

    public GameState gameState
    {
        get
        {
            return _gameState;
        }
        // Every assignment runs ChangeGameState, even when the new value equals the old one.
        set {
            _gameState = value;
            ChangeGameState();
        }
    }

    /// <summary>
    /// Static, so it is shared by every WorldMode and readable without an instance, for example by
    /// ChatUIBase.CurrentRoomId.
    /// </summary>
    public static int roomID
    {
        get;
        set;
    }
  
    private void ChangeGameState()
    {
        if (gameState == GameState.InTheHall)
        {
            roomID = 0;
            // A missing setting counts as music on. Only a stored value other than 1 turns it off.
            if (DataPool.Instance.clientSetting["settingBackgroundMusic"] == null ||
                DataPool.Instance.clientSetting["settingBackgroundMusic"].AsInt == 1)
            {
                PLayBackgroundMusic(true, "M_M5");
            }
            else {
                PLayBackgroundMusic(false, string.Empty);
            }
               
            // The pending invite is cleared before the request, so it is followed only once, on
            // the next switch back to the hall.
            if (isInvite)
            {
                isInvite = false;
                GameBackend.EnterRoomRequest(inviteRoomID,inviteCode);
            }
        }
        else {
            PLayBackgroundMusic(false,string.Empty);
        }
    }

    public void LoadLastUI(MoldType moldType) {
        if (openLastUIEvent != null)
        {
            openLastUIEvent(moldType);
        }
    }

    public override void Start()
    {
        Resources.UnloadUnusedAssets();
        if (DataPool.Instance.clientSetting["settingBackgroundMusic"] == null ||
            DataPool.Instance.clientSetting["settingBackgroundMusic"].AsInt == 1)
        {
            PLayBackgroundMusic(true, "M_M5");
        }
        else
        {
            PLayBackgroundMusic(false, "M_M5");
        }
            

        MainUI.ShowUI(MoldType.LIST_6_N);
        InitData();
    }

    void InitData()
    {
        nightBackgroundSound = Resources.Load<AudioClip>("Music/M_P2");
    }

    public override void OnEnable()
    {
        GameBackend.inviteFriendToRoomNotifyEvent += OninviteFriendToRoomNotifyEvent;
        GameBackend.logoutWorldEvent += OnLogoutWorldEvent;
        GameBackend.updateDanScoreEvent += OnUpdateDanScoreEvent;
        GameBackend.getLastRoomAnswerEvent += OnGetLastRoomAnswerEvent;
        MobLinkManager.restoreSceneEvent += OnRestoreSceneEvent;
    }

    public override void OnDisable()
    {
        GameBackend.inviteFriendToRoomNotifyEvent -= OninviteFriendToRoomNotifyEvent;
        GameBackend.logoutWorldEvent -= OnLogoutWorldEvent;
        GameBackend.updateDanScoreEvent -= OnUpdateDanScoreEvent;
        GameBackend.getLastRoomAnswerEvent -= OnGetLastRoomAnswerEvent;
        MobLinkManager.restoreSceneEvent -= OnRestoreSceneEvent;
    }

    /// <summary>
    /// Acts only when the answer has a room in progress and no automatic entry has happened yet.
    /// The local player's seat value 1 first asks for confirmation. Any other value enters at once
    /// and returns.
    /// </summary>
    private void OnGetLastRoomAnswerEvent(GetLastRoomAnswer obj)
    {
        if (obj.room != null&& obj.room.process != 0 && !autoEnterRoom)
        {
            for (int i = 0; i < obj.room.sit.Count; i++)
            {
                if (obj.room.sit[i].key == DataPool.Instance.LocalUID)
                {
                    if (obj.room.sit[i].value == 1)
                    {
                        MessageBox.MsgBox(L10N.Localize("你本次对局已死亡，是否进入"), string.Empty, true, delegate (bool sure)
                        {
                            if (sure)
                            {
                                autoEnterRoom = true;
                                GameBackend.EnterRoomRequest(obj.room.roomId, string.Empty);
                            }
                        });
                    }
                    else {
                        autoEnterRoom = true;
                        GameBackend.EnterRoomRequest(obj.room.roomId, string.Empty);
                        return;
                    }
                }
            }
        }
        // Reached on every path except a direct entry, so the flag is set even when no room was
        // found or the dialog is still open.
        autoEnterRoom = true;
    }

    private void OnRestoreSceneEvent()
    {
        if (gameState == GameState.InTheHall)
        {
            GameBackend.EnterRoomRequest(MobLinkManager.GetInstance().roomid, string.Empty);
        }
        // The deep-link room id is always cleared to -1, even when it was not used because the
        // player was not in the hall.
        MobLinkManager.GetInstance().roomid = -1;
    }

    private void OnUpdateDanScoreEvent(int lastScore)
    {
        // Tier info for the current and previous scores is looked up before the -1 check, so it is
        // computed even for the season-check call.
        SystemSettingConfig.RankSeasonConfig.RankDanInfo rankDanInfo_1 = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(DataPool.Instance.localPlayer.seasonScore);
        SystemSettingConfig.RankSeasonConfig.RankDanInfo rankDanInfo_2 = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(lastScore);
        // A lastScore of -1 means a season check rather than a score change. With no stored
        // season, the current key is saved and nothing is shown. With a different stored season,
        // it is replaced, saved, and the inherit screen is shown. With the same season, nothing
        // happens.
        if (lastScore == -1) {
            if (DataPool.Instance.clientSetting["currentSeason"] == null)//第一次玩需要存档。
            {
                DataPool.Instance.clientSetting["currentSeason"] = ConfigManager.SystemSettingConfig.rankSeasonConfig.nowSeasonKey;
                GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
                return;
            }
            else {
                if ((string)DataPool.Instance.clientSetting["currentSeason"] != ConfigManager.SystemSettingConfig.rankSeasonConfig.nowSeasonKey)
                {
                    DataPool.Instance.clientSetting["currentSeason"] = ConfigManager.SystemSettingConfig.rankSeasonConfig.nowSeasonKey;
                    GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
                    DanUpgradeUI.ShowUI(rankDanInfo_1, rankDanInfo_2, DanUpgradeUI.ShowType.inherit);
                    return;
                }
            }
            return;
        }
        // A screen shows only when the two scores fall in different tier entries. For example, a
        // last score of 900 and a current score of 1100 in different entries show Upgrade, and the
        // reverse shows downgrading.
        if (rankDanInfo_1.key != rankDanInfo_2.key)
        {
            if (DataPool.Instance.localPlayer.seasonScore > lastScore)
            {
                DanUpgradeUI.ShowUI(rankDanInfo_1, rankDanInfo_2, DanUpgradeUI.ShowType.Upgrade);
            }
            else
            {
                DanUpgradeUI.ShowUI(rankDanInfo_1, rankDanInfo_2, DanUpgradeUI.ShowType.downgrading);
            }
        }
    }
    
    private void OninviteFriendToRoomNotifyEvent(protocol.v2.InviteFriendToRoomNotify obj)
    {
        // Invites are shown only in the hall and only from a sender found in the friend list. Any
        // other invite is dropped.
        if (gameState==GameState.InTheHall)
        {
            FriendData friendData = DataPool.Instance.FriendDataList().Find(info => info.uid == obj.fromUid);
            if (friendData!=null)
            {
                MessageBox.MsgBox(string.Format("你的好友{0}邀请你进入房间", friendData.name), null,
                    true,
                    delegate (bool sure)
                    {
                        if (sure)
                        {
                            GameBackend.EnterRoomRequest(obj.roomId,obj.inviteCode);
                        }
                    });
            }
        }
    }

    /// <summary>
    /// Stores the invite that ChangeGameState follows on the next switch to InTheHall.
    /// </summary>
    public void SetInviteOrFollow(bool _isInvite, int _inviteRoomID,string _inviteCode) {
        isInvite = _isInvite;
        inviteCode = _inviteCode;
        inviteRoomID = _inviteRoomID;
    }

    /// <summary>
    /// Returns true when the mold type has no entry config or its unlock condition passes.
    /// Otherwise it shows the unlock description and returns false.
    /// </summary>
    public bool EnterOrCreateRoom(MoldType moldType)
    {

        SystemSettingConfig.EnterRoomConfig.EnterRoomData mode = ConfigManager.SystemSettingConfig.enterRoomConfig.GetEnterRoomDataByMoldType(moldType);
        if (mode == null)
        {
            return true;
        }
        if (ConditionManager.Instance.TestCondition(mode.deblockingCon))
        {
            return true;
        }
        MessageBox.Prompt(ConfigManager.SystemSettingConfig.enterRoomConfig.GetEnterRoomDataByMoldType(moldType).deblockingDes);
        return false;

    }

    /// <summary>
    /// Tries a deep-linked room first, clearing its id after the request. Next it asks for the last
    /// room when one is recorded. Otherwise it just sets autoEnterRoom so a later last-room answer
    /// is ignored.
    /// </summary>
    public void AutoEnterRoom() {
        if (MobLinkManager.GetInstance().roomid != -1)
        {
            GameBackend.EnterRoomRequest(MobLinkManager.GetInstance().roomid,string.Empty);
            MobLinkManager.GetInstance().roomid = -1;
        }
        else if (DataPool.Instance.localPlayer.lastRoomId != 0)
        {
            GameBackend.GetLastRoomRequest();
        }
        else {
            GameMode.currentMode.GetWorldMode().autoEnterRoom = true;
        }
        
        
    }
}
