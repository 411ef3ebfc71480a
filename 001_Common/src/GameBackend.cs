/*
 * Bridges the client to the game server: RegisterAllMessage binds a NetworkLayer and maps each
 * incoming CommandID to a static handler, while the Request methods build protocol.v2 messages and
 * send them over that same layer. Handlers mostly copy answer data into the shared
 * DataPool.Instance and then raise a matching static event or Action for UI code.
 * RegisterAllMessage must run first, since networkLayer stays null until then. Login runs
 * RequestLogin, OnLoginResponse, RequestLoginWorld, OnWorldLoginResponse, then RequestEnterWorld
 * or CreateNewCharacterEvent, and OnEnterWorldResponse sets localPlayer, which many later handlers
 * read.
 */
using System;
using System.Collections.Generic;
using protocol.v2;
using UnityEngine;

/// <summary>
/// All state here is static and shared across the process. Callbacks declared with the event
/// keyword can only be added or removed from outside. The public Action fields can also be assigned
/// or invoked by any caller, and assigning one with = instead of += drops every listener already
/// attached.
/// </summary>
public static class GameBackend
{
    /// <summary>
    /// Joins gameUser, the literal separator *#, and the login server Id, then URL-escapes the
    /// whole string. Example: gameUser "u1" on server Id "3" gives "u1*#3" before escaping. While
    /// gameUser is still null, string.Format writes it as empty, giving "*#3".
    /// GameConfig.loginServerInfo must be non-null when this is read.
    /// </summary>
    public static string gameUserWithServerId =>
        WWW.EscapeURL(string.Format("{0}*#{1}", gameUser, GameConfig.loginServerInfo.Id));

    /// <summary>
    /// Set only in OnLoginResponse. It is written on every login answer, failed ones included,
    /// because the assignment comes before the state is examined.
    /// </summary>
    public static string gameUser { get; private set; }
    /// <summary>
    /// Holds the layer passed to RegisterAllMessage. Every Request method sends through it, so
    /// calling one before registration throws a NullReferenceException.
    /// </summary>
    public static NetworkLayer networkLayer { get; private set; }

    /// <summary>
    /// Must be called with the connected layer before any request goes out. It stores the layer,
    /// hands it the loading overlay callbacks, then registers one typed handler per answer or
    /// notify CommandID. Each incoming message with that id is routed to the static method named
    /// beside it, typed as the generic argument.
    /// </summary>
    public static void RegisterAllMessage(NetworkLayer network)
    {
        // Assigned before any handler is added, so handlers that call networkLayer themselves,
        // such as OnWorldLogoutNotify, find it set.
        networkLayer = network;
        // Gives the layer LoadingUIManager's show and close methods as its waiting callbacks. The
        // world-login and enter-world handlers below also call closeLoading directly when their
        // answer ends a wait.
        networkLayer.showWaitingHandle = LoadingUIManager.showLoading;
        networkLayer.successWaitingHandle = LoadingUIManager.closeLoading;

        // Session-level messages come first: alerts, welcome, login, world login, role creation,
        // enter world, logout, clock sync, period counters and role cooldowns.
        networkLayer.AddHandler<AlertNotify>(CommandID.ALERT_NOTIFY, OnServerAlertNotify);
        networkLayer.AddHandler<WelcomeNotify>(CommandID.WELCOME_NOTIFY, OnWelcomNotify);
        networkLayer.AddHandler<LoginAnswer>(CommandID.LOGIN_ANSWER, OnLoginResponse);
        networkLayer.AddHandler<WorldLoginAnswer>(CommandID.WORLD_LOGIN_ANSWER, OnWorldLoginResponse);
        networkLayer.AddHandler<CreateRoleAnswer>(CommandID.CREATE_ROLE_ANSWER, OnCreateRoleResponse);
        networkLayer.AddHandler<EnterWorldAnswer>(CommandID.ENTER_WORLD_ANSWER, OnEnterWorldResponse);
        networkLayer.AddHandler<WorldLogoutNotify>(CommandID.WORLD_LOGOUT_NOTIFY, OnWorldLogoutNotify);
        networkLayer.AddHandler<SystemTimeNotify>(CommandID.SYSTEM_TIME_NOTIFY, OnSystemTimeSyncNotify);
        networkLayer.AddHandler<PlayerCounterChangeNotify>(CommandID.PLAYER_COUNTER_CHANGE_NOTIFY, OnPlayerCounterChangeNotify);
        networkLayer.AddHandler<PlayerChangeRoleCdInfoNotify>(CommandID.PLAYER_CHANGE_ROLE_CD_INFO_NOTIFY, OnPlayerChangeRoleCdInfoNotify);
        networkLayer.AddHandler<PlayerRoleCdInfoSync>(CommandID.PLAYER_ROLE_CD_INFO_SYNC, OnPlayerRoleCdInfoSync);
        // From here on the parameter network is used instead of the property; both refer to the
        // same object, because networkLayer was just set from it.
        network.AddHandler<UpdateRepositoryNotify>(CommandID.UPDATE_REPOSITORY_NOTIFY, OnUpdateRepositoryNotify);
        network.AddHandler<PlayerVarChangeNotify>(CommandID.PLAYER_VAR_CHANGE_NOTIFY, OnPlayerVarChangeNotify);
        // PLAYER_MODIFY_ATTRIB carries single attribute updates for the local player, such as
        // gold, money and VIP level, applied in OnPlayerModifyAttribAnswer.
        network.AddHandler<PlayerModifyAttribAnswer>(CommandID.PLAYER_MODIFY_ATTRIB, OnPlayerModifyAttribAnswer);

        // Room, seating, speaking, voting, game flow and matching messages follow. Most of their
        // handlers only forward the payload to the matching Action.
        network.AddHandler<GetRoomsAnswer>(CommandID.GET_ROOMS_ANSWER, OnGetRoomsAnswer);
        network.AddHandler<GetLastRoomAnswer>(CommandID.GET_LAST_ROOM_ANSWER, OnGetLastRoomAnswer);
        network.AddHandler<GetRoomsByIdsAnswer>(CommandID.GET_ROOMS_BY_IDS_ANSWER, OnGetRoomsByIdsAnswer);
        // UpdateRoomsByIdsAnswer here names the static handler method below, not the protocol type
        // of the same name. The same holds for PlayerInBackgroundNotify, OnlineSyncNotify and
        // GetDetailReportAnswer further down.
        network.AddHandler<UpdateRoomsByIdsAnswer>(CommandID.UPDATE_ROOMS_BY_IDS_ANSWER, UpdateRoomsByIdsAnswer);
        network.AddHandler<EnterRoomAnswer>(CommandID.ENTER_ROOM_ANSWER, OnEnterRoomAnswer);
        network.AddHandler<EnterRoomNotify>(CommandID.ENTER_ROOM_NOTIFY, OnEnterRoomNotify);
        network.AddHandler<CreateRoomAnswer>(CommandID.CREATE_ROOM_ANSWER, OnCreateRoomAnswer);
        network.AddHandler<GetRoomAnswer>(CommandID.GET_ROOM_ANSWER, OnGetRoomAnswer);
        network.AddHandler<ChangeReadyNotify>(CommandID.CHANGE_READY_NOTIFY, OnChangeReadyNotify);
        network.AddHandler<SitNotify>(CommandID.SIT_NOTIFY, OnSitNotify);
        network.AddHandler<LeaveSitNotify>(CommandID.LEAVE_SIT_NOTIFY, OnLeaveSitNotify);
        network.AddHandler<ShiftsMICAnswer>(CommandID.SHIFTS_MIC_ANSWER, OnShiftsMICAnswer);
        network.AddHandler<GetShiftsMICAnswer>(CommandID.GET_SHIFTS_MIC_ANSWER, OnGetShiftsMICAnswer);
        network.AddHandler<GetSpectatorAnswer>(CommandID.GET_SPECTATOR_ANSWER, OnGetSpectatorAnswer);
        network.AddHandler<PlayerSpeakNotify>(CommandID.PLAYER_SPEAK_NOTIFY, OnPlayerSpeakNotify);
        network.AddHandler<BeginGameNotify>(CommandID.BEGIN_GAME_NOTIFY, OnBeginGameNotify);
        network.AddHandler<RoomGameReadyNotify>(CommandID.ROOM_GAME_READY_NOTIFY, OnRoomGameReadyNotify);
        network.AddHandler<ExecGameNotify>(CommandID.EXEC_GAME_NOTIFY, OnExecGameNotify);
        network.AddHandler<PlayerExecAnswer>(CommandID.PLAYER_EXEC_ANSWER, OnPlayerExecAnswer);
        network.AddHandler<PlayerExecNotify>(CommandID.PLAYER_EXEC_NOTIFY, OnPlayerExecNotify);
        network.AddHandler<VoteNotify>(CommandID.VOTE_NOTIFY, OnVoteNotify);
        network.AddHandler<JobDataNotify>(CommandID.JOB_DATA_NOTIFY, OnJobDataNotify);
        network.AddHandler<StandNotify>(CommandID.STAND_NOTIFY, OnStandNotify);
        network.AddHandler<ExitRoomAnswer>(CommandID.EXIT_ROOM_ANSWER, OnExitRoomAnswer);
        network.AddHandler<ExitRoomNotify>(CommandID.EXIT_ROOM_NOTIFY, OnExitRoomNotify);
        // END_GAME_NOTIFY also clears the shared room chat history before it is forwarded.
        network.AddHandler<EndGameNotify>(CommandID.END_GAME_NOTIFY, OnEndGameNotify);
        network.AddHandler<WillEndGameNotify>(CommandID.WILL_END_GAME_NOTIFY, OnWillEndGameNotify);
        network.AddHandler<PlayerEndSpeakNotify>(CommandID.PLAYER_END_SPEAK_NOTIFY, OnPlayerEndSpeakNotify);
        network.AddHandler<GetRoomInfoAnswer>(CommandID.GET_ROOM_INFO_ANSWER, OnGetRoomInfoAnswer);
        network.AddHandler<ChangeProcessTimeNofify>(CommandID.CHANGE_PROCESS_TIME_NOFIFY, OnChangeProcessTimeNofify);
        network.AddHandler<PlayerInBackgroundNotify>(CommandID.PLAYER_IN_BACKGROUND_NOTIFY, PlayerInBackgroundNotify);
        network.AddHandler<PlayerSendMessageNotify>(CommandID.PLAYER_SEND_MESSAGE_NOTIFY, OnPlayerSendMessageNotify);
        network.AddHandler<RecordIdentityAnswer>(CommandID.RECORD_IDENTITY_ANSWER, OnRecordIdentityAnswer);
        network.AddHandler<MatchingRoomNotify>(CommandID.MATCHING_ROOM_NOTIFY, OnMatchingRoomNotify);
        network.AddHandler<MatchingStateChangeNotify>(CommandID.MATCHING_STATE_CHANGE_NOTIFY, OnMatchingStateChangeNotify);
        network.AddHandler<MatchingSuccessNotify>(CommandID.MATCHING_SUCCESS_NOTIFY, OnMatchingSuccessNotify);
        network.AddHandler<ReMatchingRoomNotify>(CommandID.REMATCHING_ROOM_NOTIFY, OnReMatchingRoomNotify);
        // Profile, wallet, shop, equipment, recycle and friend messages follow. Several of these
        // handlers update DataPool.Instance.localPlayer or the friend lists before they raise
        // their event.
        network.AddHandler<PlayerModifyNameAnswer>(CommandID.PLAYER_MODIFY_NAME_ANSWER, OnPlayerModifyNameAnswer);
        network.AddHandler<PlayerEditInformationAnswer>(CommandID.PLAYER_EDIT_INFORMATION_ANSWER, OnPlayerEditInformationAnswer);
        network.AddHandler<PlayerPersonalDetailsAnswer>(CommandID.PLAYER_PERSONAL_DETAILS_ANSWER, OnPlayerPersonalDetailsAnswer);
        network.AddHandler<PlayerWithdrawDepositAnswer>(CommandID.PLAYER_WITHDRAW_DEPOSIT_ANSWER, OnPlayerWithdrawDepositAnswer);
        network.AddHandler<PlayerBuyItemAnswer>(CommandID.PLAYER_BUY_ITEM_ANSWER, OnPlayerBuyItemAnswer);
        network.AddHandler<PlayerChangeEquipAnswer>(CommandID.PLAYER_CHANGE_EQUIP_ANSWER, OnPlayerChangeEquipAnswer);
        network.AddHandler<PlayerChangeEquipNotify>(CommandID.PLAYER_CHANGE_EQUIP_NOTIFY, OnPlayerChangeEquipNotify);
        network.AddHandler<ShowGainNotify>(CommandID.SHOW_GAIN_NOTIFY, OnShowGainNotify);
        network.AddHandler<PlayerRecycleItemAnswer>(CommandID.PLAYER_RECYCLE_ITEM_ANSWER, OnPlayerRecycleItemAnswer);
        network.AddHandler<PlayerRecycleSingleItemAnswer>(CommandID.PLAYER_RECYCLE_SINGLE_ITEM_ANSWER, OnPlayerRecycleSingleItemAnswer);
        // Friend and friend-application messages. The *Sync handlers pass the full server list to
        // FriendManager. The *Notify handlers add, remove or patch one local entry, matched by uid
        // or id.
        network.AddHandler<PlayerFreindInfoSync>(CommandID.PLAYER_FREIND_INFO_SYNC, OnPlayerFreindInfoSync);
        network.AddHandler<NewFreindInfoNotify>(CommandID.NEW_FREIND_INFO_NOTIFY, OnNewFreindInfoNotify);
        network.AddHandler<PlayerApplyFreindInfoSync>(CommandID.PLAYER_APPLY_FREIND_INFO_SYNC, OnPlayerApplyFreindInfoSync);
        network.AddHandler<NewApplyFreindInfoNotify>(CommandID.NEW_APPLY_FREIND_INFO_NOTIFY, OnNewApplyFreindInfoNotify);
        network.AddHandler<ApplyFriendAnswer>(CommandID.APPLY_FRIEND_ANSWER, OnApplyFriendAnswer);
        network.AddHandler<HandleApplyFriendAnswer>(CommandID.HANDLE_APPLY_FRIEND_ANSWER, OnHandleApplyFriendAnswer);
        network.AddHandler<RemoveApplyFreindInfoNotify>(CommandID.REMOVE_APPLY_FREIND_INFO_NOTIFY, OnRemoveApplyFreindInfoNotify);
        network.AddHandler<DeleteFriendAnswer>(CommandID.DELETE_FRIEND_ANSWER, OnDeleteFriendAnswer);
        network.AddHandler<DeleteFreindInfoNotify>(CommandID.DELETE_FREIND_INFO_NOTIFY, OnDeleteFreindInfoNotify);
        network.AddHandler<OnlineSyncNotify>(CommandID.ONLINE_SYNC_NOTIFY, OnlineSyncNotify);
        network.AddHandler<FriendAttriChangeNotify>(CommandID.FRIEND_ATTRI_CHANGE_NOTIFY, OnFriendAttriChangeNotify);
        network.AddHandler<InviteFriendToRoomAnswer>(CommandID.INVITE_FRIEND_TO_ROOM_ANSWER, OnInviteFriendToRoomAnswer);
        network.AddHandler<InviteFriendToRoomNotify>(CommandID.INVITE_FRIEND_TO_ROOM_NOTIFY, OnInviteFriendToRoomNotify);
        network.AddHandler<GetReportListAnswer>(CommandID.GET_REPORT_LIST_ANSWER, OnGetReportListAnswer);
        network.AddHandler<GetDetailReportAnswer>(CommandID.GET_DETAIL_REPORT_ANSWER, GetDetailReportAnswer);
        network.AddHandler<PlayerExchangeGiftBagAnswer>(CommandID.PLAYER_EXCHANGE_GIFT_BAG_ANSWER, OnPlayerExchangeGiftBagAnswer);
        network.AddHandler<ClientSettingSaveAnswer>(CommandID.CLIENT_SETTING_SAVE_ANSWER, OnClientSettingSaveAnswer);
        network.AddHandler<VipKickingPlayerAnswer>(CommandID.VIP_KICKING_PLAYER_ANSWER, OnVipKickingPlayerAnswer);//(vip踢人)返回
        network.AddHandler<VipKickingPlayerNotify>(CommandID.VIP_KICKING_PLAYER_NOTIFY, OnVipKickingPlayerNotify);//(vip踢人)的通知

        // Mail, marquee, message-count, ranking, broadcast chat, task, award and account-binding
        // messages close out the table.
        network.AddHandler<GetMailListAnswer>(CommandID.GET_MAIL_LIST_ANSWER, OnGetMailListAnswer);
        network.AddHandler<GetMailItemAnswer>(CommandID.GET_MAIL_ITEM_ANSWER, OnGetMailItemAnswer);
        network.AddHandler<DeleteMailAnswer>(CommandID.DELETE_MAIL_ANSWER, OnDeleteMailAnswer);
        network.AddHandler<ReadMailAnswer>(CommandID.READ_MAIL_ANSWER, OnReadMailAnswer);
        network.AddHandler<MarqueeInfoNotify>(CommandID.MARQUEE_INFO_NOTIFY, OnMarqueeInfoNotify);
        network.AddHandler<NewMsgTypeCountNotify>(CommandID.NEW_MSG_TYPE_COUNT_NOTIFY, OnNewMsgTypeCountNotify);
        network.AddHandler<GetRankByPageAnswer>(CommandID.GET_RANK_BY_PAGE_ANSWER, OnGetRankByPageAnswer);
        network.AddHandler<PlayerSendAllServerMsgAnswer>(CommandID.PLAYER_SEND_ALL_SERVER_MSG_ANSWER, OnPlayerSendAllServerMsgAnswer);
        network.AddHandler<PlayerSendAllServerMsgNotify>(CommandID.PLAYER_SEND_ALL_SERVER_MSG_NOTIFY, OnPlayerSendAllServerMsgNotify);
        network.AddHandler<PlayerGameRondaDataNotify>(CommandID.PLAYER_GAME_RONDA_DATA_NOTIFY, OnPlayerGameRondaDataNotify);
        network.AddHandler<PlayerFinishTaskNotify>(CommandID.PLAYER_FINISH_TASK_NOTIFY, OnPlayerFinishTaskNotify);
        network.AddHandler<PlayerFinishTaskAnswer>(CommandID.PLAYER_FINISH_TASK_ANSWER, OnPlayerFinishTaskAnswer);
        network.AddHandler<PlayerGetCompetitionAwardAnswer>(CommandID.PLAYER_GET_COMPETITION_AWARD_ANSWER, OnPlayerGetCompetitionAwardAnswer);
        // This is the last registration. A CommandID with no entry in this method reaches no
        // handler in this class.
        network.AddHandler<PlayerboundAcountAnswer>(CommandID.PLAYER_BOUND_ACOUNT_ANSWER, OnPlayerboundAcountAnswer);
    }

    /// <summary>
    /// Raised after the alert prompt is shown, with the alert id from the server.
    /// </summary>
    public static event Action<AlertType> alertEvent;

    /// <summary>
    /// Uses the enum name of alertId as the localization key, shows the text for 3 seconds, then
    /// raises alertEvent. A new AlertType member therefore needs a localization entry under its
    /// exact enum name.
    /// </summary>
    static void OnServerAlertNotify(AlertNotify notify)
    {
        MessageBox.Prompt(L10N.Localize(notify.alertId.ToString()), 3.0f);
        if (alertEvent != null) alertEvent(notify.alertId);
    }

    /// <summary>
    /// Raised with no arguments whenever WELCOME_NOTIFY arrives; none of the notify's fields are
    /// read.
    /// </summary>
    public static event Action welcomeEvent;

    static void OnWelcomNotify(WelcomeNotify notify)
    {
        if (welcomeEvent != null) welcomeEvent();
    }

    /// <summary>
    /// Sends the credentials as given. A non-empty ssoType is also stored as
    /// DataPool.Instance.PlatformType before the send, so it is recorded even if the login then
    /// fails.
    /// </summary>
    public static void RequestLogin(string _user, string _password, string _ssoType)
    {
        LoginRequest request = new LoginRequest();
        request.password = _password;
        request.ssoType = _ssoType;
        request.user = _user;
        if (!string.IsNullOrEmpty(request.ssoType)) DataPool.Instance.PlatformType = request.ssoType;

        // No expected-reply id is passed here. The answer arrives through OnLoginResponse.
        networkLayer.Send(CommandID.LOGIN_REQUEST, request);
    }


    /// <summary>
    /// Receives the success flag and the worldInfo from LoginAnswer. It is not raised when
    /// OnLoginResponse returns early on state 3 with an extParameter.
    /// </summary>
    public static event Action<bool, WorldInfoProto> loginEvent;

    /// <summary>
    /// Records the test-account flag, session id and gameUser from every answer before the state is
    /// examined. State 0 is success. State 1 shows a prompt and counts as failure. State 3 with a
    /// non-empty extParameter shows that text in a dialog and returns early. Any other state,
    /// including 3 with an empty extParameter, is a silent failure. On success, platform tokens are
    /// saved to PlayerPrefs; on failure they are blanked. loginEvent fires last.
    /// </summary>
    static void OnLoginResponse(LoginAnswer response)
    {
        DataPool.Instance.IsTestUser = response.isTestAccounts;

        // Written before the state check, so a failed answer still replaces the session left by an
        // earlier login, and RequestLoginWorld sends whatever is stored here.
        DataPool.Instance.Session = response.sessionId;
        gameUser = response.gameUser;

        // Stays false for every state except 0. It decides both whether tokens are saved or
        // cleared and the flag passed to loginEvent.
        bool isSuccess = false;

        if (response.state == 0)
        {
            isSuccess = true;
        }
        else if (response.state == 1)
        {
            MessageBox.Prompt("登录验证失败", 3.0f);
        }
        else if (response.state == 3 && !string.IsNullOrEmpty(response.extParameter))
        {
            // The server supplies the localization key. Returning here skips the PlayerPrefs
            // clearing and loginEvent, so loginEvent listeners get no callback for this case.
            MessageBox.MsgBox(L10N.Localize(response.extParameter));
            return;
        }

        if (isSuccess)
        {
            // Each platform branch keeps different values. For WeChat_PLATFORM, the refresh_token
            // field of the JSON extParameter is saved under "refreshToken", and only when
            // extParameter is non-empty.
            if (PlatformManager.LoginPlatformName == LoginPlatformName.WeChat_PLATFORM)
            {
                if (!string.IsNullOrEmpty(response.extParameter))
                {
                    var result = SimpleJSON.JSON.Parse(response.extParameter);
                    PlayerPrefs.SetString("refreshToken", result["refresh_token"]);
                }
            }
            else if (PlatformManager.LoginPlatformName == LoginPlatformName.QQ_PLATFORM)
            {
                var result = SimpleJSON.JSON.Parse(response.extParameter);
                // The stored QQ token and user id are read from PlatformManager.Current.
                PlayerPrefs.SetString("openkey_qq", PlatformManager.Current.Token);
                PlayerPrefs.SetString("openid_qq", PlatformManager.Current.UserID);
            }
            else if (PlatformManager.LoginPlatformName == LoginPlatformName.JinLi_PLATFORM)
            {
                // For JinLi_PLATFORM, the JSON extParameter supplies the user id under "u". The
                // "pid" value of the first element of the "ply" array is kept as ExtParameter.
                if (!string.IsNullOrEmpty(response.extParameter))
                {
                    var result = SimpleJSON.JSON.Parse(response.extParameter);

                    PlatformManager.Current.UserID = result["u"].Value;
                    var ids = result["ply"].AsArray;
                    // Only index 0 of ply is read; any further entries are ignored.
                    PlatformManager.Current.ExtParameter = ids[0]["pid"].Value;
                }
            }
        }
        else
        {
            // On failure the WeChat_PLATFORM and QQ_PLATFORM values are overwritten with empty
            // strings. JinLi_PLATFORM values and other platforms are left unchanged.
            if (PlatformManager.LoginPlatformName == LoginPlatformName.WeChat_PLATFORM)
            {
                PlayerPrefs.SetString("refreshToken", string.Empty);
            }
            else if (PlatformManager.LoginPlatformName == LoginPlatformName.QQ_PLATFORM)
            {
                PlayerPrefs.SetString("openkey_qq", string.Empty);
                PlayerPrefs.SetString("openid_qq", string.Empty);
            }
        }

        // Raised for success and for ordinary failures alike, so listeners must check the flag
        // before they use worldInfo.
        if (loginEvent != null) loginEvent(isSuccess, response.worldInfo);
    }

    /// <summary>
    /// Counts world-login answers with state 1. Any state 0 answer resets it to 0, and
    /// OnWorldLoginResponse compares it with 2.
    /// </summary>
    private static int loginTimes;

    /// <summary>
    /// Resets clientSetting to an empty JSON object before asking for the world login. Settings
    /// from an earlier session are therefore gone until OnEnterWorldResponse parses the server's
    /// copy. The session id sent here comes from OnLoginResponse, so this call must follow a login
    /// answer.
    /// </summary>
    public static void RequestLoginWorld()
    {
        DataPool.Instance.clientSetting = new SimpleJSON.JSONClass();
        WorldLoginRequest request = new WorldLoginRequest();
        request.sessionId = DataPool.Instance.Session;
        networkLayer.Send(CommandID.WORLD_LOGIN_REQUEST, request);
    }

    /// <summary>
    /// Raised last for every answer, after any prompt, and after the loading overlay has been
    /// closed for non-zero states.
    /// </summary>
    public static event Action<WorldLoginAnswer> worldLoginEvent;

    /// <summary>
    /// State 0 moves on toward the world: an existing role (roleId &gt; 0) triggers
    /// RequestEnterWorld, otherwise CreateNewCharacterEvent runs, and either way the server id is
    /// saved. State 1 passes silently three times and prompts from the fourth answer on. States 3,
    /// 4 and 1000 show the server alert or a localized default and hide LoadingIndicator. State 2
    /// and unlisted states show nothing. Every non-zero state closes the loading overlay, and
    /// worldLoginEvent always fires.
    /// </summary>
    static void OnWorldLoginResponse(WorldLoginAnswer response)
    {
        Debug.Log("login world response. " + response.state);

        if (response.state == 0)
        {
            // A successful answer clears the state-1 counter, so a later world login starts
            // counting from zero again.
            loginTimes = 0;
            if (response.roleId > 0)
            {
                // Sent from inside the handler, so entering the world starts without any caller
                // action once the world login succeeds with a role.
                RequestEnterWorld();
            }
            else
            {
                Debug.Log("Enter Create Character Mode");
                // This is a public Action field rather than an event, so one assignment elsewhere
                // replaces any earlier listener. When it is null, nothing happens.
                if (CreateNewCharacterEvent != null) CreateNewCharacterEvent();
            }

            // The key is the platform user id followed by ".selectedSever"; with no current
            // platform or no user id, it is just ".selectedSever". Example: UserID "42" and server
            // Id "7" store "7" under "42.selectedSever".
            PlayerPrefs.SetString((PlatformManager.Current?.UserID ?? "") + ".selectedSever",
                GameConfig.loginServerInfo.Id);
        }
        else if (response.state == 1)
        {
            // Trace: with loginTimes at 0, 1 and 2, the else branch runs and increments it. The
            // fourth state-1 answer sees 3 > 2 and prompts. Nothing here resets the counter, so
            // each later state-1 answer prompts again until a state 0 answer arrives.
            if (loginTimes > 2)
            {
                // When a server alert is present, it replaces the localized default text, here and
                // in the branches below.
                if (string.IsNullOrEmpty(response.alert))
                {
                    MessageBox.Prompt(L10N.Localize("角色已经在线"), 3.0f);
                }
                else
                {
                    MessageBox.Prompt(response.alert, 3f);
                }

                // Only the branches that prompt hide LoadingIndicator. The closeLoading call after
                // this chain still runs for every non-zero state.
                LoadingIndicator.Hide(true);
            }
            else
            {
                loginTimes++;
            }
        }
        else
        {
            // State 2 is matched but shows nothing. It still reaches closeLoading and
            // worldLoginEvent below.
            if (response.state == 2)
            {
            }
            else if (response.state == 3)
            {
                if (string.IsNullOrEmpty(response.alert))
                {
                    MessageBox.Prompt(L10N.Localize("该线路拥挤"), 3.0f);
                }
                else
                {
                    MessageBox.Prompt(response.alert, 3f);
                }

                LoadingIndicator.Hide(true);
            }
            else if (response.state == 4)
            {
                // Uses a modal MsgBox instead of a timed prompt, so the player has to dismiss it.
                if (string.IsNullOrEmpty(response.alert))
                {
                    MessageBox.MsgBox(L10N.Localize("该角色封禁"));
                }
                else
                {
                    MessageBox.MsgBox(response.alert);
                }

                LoadingIndicator.Hide(true);
            }
            else if (response.state == 1000)
            {
                // The localized default for state 1000 stays on screen for 5 seconds, while a
                // server alert gets the usual 3.
                if (string.IsNullOrEmpty(response.alert))
                {
                    MessageBox.Prompt(L10N.Localize("暂未开服，敬请期待"), 5.0f);
                }
                else
                {
                    MessageBox.Prompt(response.alert, 3f);
                }

                LoadingIndicator.Hide(true);
            }
        }

        // Closes the loading overlay for every non-zero state, including states with no branch
        // above. State 0 leaves the overlay open; OnEnterWorldResponse closes it once a
        // non-waiting answer arrives.
        if (response.state != 0) LoadingUIManager.closeLoading(true);
        if (worldLoginEvent != null) worldLoginEvent(response);
    }

    /// <summary>
    /// Invoked when the world login succeeds with no role (roleId 0 or below). Any code may assign
    /// or invoke it.
    /// </summary>
    public static Action CreateNewCharacterEvent = null;
    
    /// <summary>
    /// Checks the name locally and sends only if both checks pass. The name must pass
    /// SensitiveWordFilter.Lawful, and its ZhLength must not exceed twice roleNameMaxLength.
    /// Example: with roleNameMaxLength 6, a ZhLength of 12 is sent and 13 is rejected. A failed
    /// check shows a prompt and returns, with no network traffic and no createRoleEvent.
    /// </summary>
    public static void RequestCreateRole(CreateRoleRequest request)
    {
        if (!SensitiveWordFilter.Lawful(request.name))
        {
            MessageBox.Prompt(L10N.Localize("角色名不合法"), 3.0f);
            return;
        }

        if (request.name.ZhLength() > ConfigManager.SystemSettingConfig.roleNameMaxLength * 2)
        {
            MessageBox.Prompt(L10N.Localize("角色名超出了长度"), 3.0f);
            return;
        }

        // Unlike the plain two-argument sends, this call also passes CREATE_ROLE_ANSWER as the
        // expected reply id.
        networkLayer.Send(CommandID.CREATE_ROLE_REQUEST, request, (int) CommandID.CREATE_ROLE_ANSWER);
    }

    public static event Action<CreateRoleAnswer> createRoleEvent;
    /// <summary>
    /// Becomes true once any create-role answer carries a uid above 0. Nothing in this class sets
    /// it back to false.
    /// </summary>
    public static bool isCreateRole;

    /// <summary>
    /// Marks isCreateRole when the uid is positive, then forwards the answer whether or not the
    /// creation succeeded.
    /// </summary>
    static void OnCreateRoleResponse(CreateRoleAnswer response)
    {
        if (response.uid > 0) isCreateRole = true;
        if (createRoleEvent != null)
        {
            createRoleEvent(response);
        }
    }

    /// <summary>
    /// Seeds both clock fields with the same local UTC instant, which gives a zero offset until a
    /// SYSTEM_TIME_NOTIFY replaces loginServerTime through SyncServerTime.
    /// </summary>
    public static void RequestEnterWorld()
    {
        DataPool.Instance.loginLocalTime = DateTime.UtcNow;
        DataPool.Instance.loginServerTime = DateTime.UtcNow;
        // The payload is the bare integer -1 rather than a request message.
        networkLayer.Send(CommandID.ENTER_WORLD_REQUEST, -1);
    }

    /// <summary>
    /// Raised only after a successful entry: localPlayer and clientSetting are filled and the mode
    /// has already switched to WorldMode.
    /// </summary>
    public static event Action<EnterWorldAnswer> enterWorldEvent;

    /// <summary>
    /// While isWaiting is set, the queue panel is loaded once and its text is refreshed with the
    /// position on each answer. A final answer closes the loading overlay and destroys the panel. A
    /// non-empty failureReason is then shown and, outside LogonMode, passed to
    /// networkErrorCallback. Otherwise the player, name, platform and client settings are stored,
    /// TalkingDataManager.SetAccount runs with any exception swallowed, the mode switches to
    /// WorldMode, and enterWorldEvent fires.
    /// </summary>
    public static void OnEnterWorldResponse(EnterWorldAnswer response)
    {
        if (response.isWaiting)
        {
            // Unity's overloaded == treats a destroyed panel as null, so after a Destroy the next
            // queue answer loads a fresh panel from Resources.
            if (waitingPanel == null)
            {
                // The as cast yields null if the resource is missing or is not a GameObject; the
                // check below then skips the text update.
                waitingPanel = GameObject.Instantiate(Resources.Load("ui/WaitingPanel")) as GameObject;
            }

            if (waitingPanel)
            {
                // Looks up the child at Message/Text. waitingIndex fills the {0} slot of the
                // localized format; for example, 12 appears as the highlighted count of players
                // ahead.
                waitingPanel.transform.Find("Message/Text").SetText(string.Format(
                    L10N.Localize("当前服务器爆满，请耐心等待排队，前面还有<color=#c284e9>{0}</color>位玩家"),
                    response.waitingIndex));
            }
        }
        else
        {
            LoadingUIManager.closeLoading(true);
            if (waitingPanel)
            {
                GameObject.Destroy(waitingPanel);
            }

            PriteNor.Debugger.Log("CmdEnterWorldAnswer.execue()");
            if (!string.IsNullOrEmpty(response.failureReason))
            {
                MessageBox.Prompt(response.failureReason, 3.0f);
                // While the game is still in LogonMode, only the prompt appears. In any other mode
                // the reason is also handed to the layer's networkErrorCallback, if one is set.
                if (!(GameMode.currentMode is LogonMode))
                {
                    if (NetworkLayer.Instance.networkErrorCallback != null)
                        NetworkLayer.Instance.networkErrorCallback(response.failureReason);
                }
            }
            else
            {
                // These assignments come before ChangeGameMode and enterWorldEvent, so both can
                // read localPlayer and gameUserName.
                DataPool.Instance.localPlayer = response.player;
                DataPool.Instance.gameUserName = response.player.name;
                DataPool.Instance.LoginPlatformName = PlatformManager.LoginPlatformName;
                // Replaces the empty JSONClass set by RequestLoginWorld with the server's saved
                // settings.
                DataPool.Instance.clientSetting = SimpleJSON.JSON.Parse(response.clientSetting);

                // Any exception from SetAccount is caught and dropped, so it cannot stop the mode
                // change below.
                try
                {
                    TalkingDataManager.GetInstance().SetAccount();
                }
                catch (Exception)
                {
                }

                // Room handling depends on this switch: OnEnterRoomAnswer casts
                // GameMode.currentMode to WorldMode.
                GameMode.ChangeGameMode<WorldMode>();
                if (enterWorldEvent != null) enterWorldEvent(response);
            }
        }
    }

    //房间相关事件
    public static Action<GetRoomsAnswer> GetRoomsAnswerEvent;

    /// <summary>
    /// Asks for the room list of one MoldType, converted to int for the wire. The answer goes to
    /// GetRoomsAnswerEvent.
    /// </summary>
    public static void GetRoomsRequest(int page, MoldType moldType)
    {
        GetRoomsRequest request = new GetRoomsRequest();
        request.moldType = (int) moldType;
        networkLayer.Send(CommandID.GET_ROOMS_REQUEST, request);
    }

    /// <summary>
    /// Pure pass-through, like most room and game handlers below: no DataPool state changes, and
    /// when the Action is null the answer is dropped.
    /// </summary>
    static void OnGetRoomsAnswer(GetRoomsAnswer answer)
    {
        if (GetRoomsAnswerEvent != null)
            GetRoomsAnswerEvent(answer);
    }

    public static Action<GetLastRoomAnswer> getLastRoomAnswerEvent;

    /// <summary>
    /// Sends an empty request. The reply refreshes lastRoomId before any listener runs.
    /// </summary>
    public static void GetLastRoomRequest()
    {
        GetLastRoomRequest request = new GetLastRoomRequest();
        networkLayer.Send(CommandID.GET_LAST_ROOM_REQUEST, request);
    }

    /// <summary>
    /// A null room leaves lastRoomId unchanged; otherwise the id is overwritten before the event,
    /// so listeners see the new value. This requires localPlayer, which OnEnterWorldResponse sets.
    /// </summary>
    static void OnGetLastRoomAnswer(GetLastRoomAnswer answer)
    {
        if (answer.room != null)//刷新上一场房间的id
            DataPool.Instance.localPlayer.lastRoomId = answer.room.roomId;
        if (getLastRoomAnswerEvent != null)
            getLastRoomAnswerEvent(answer);
    }

    public static Action<EnterRoomAnswer> enterRoomAnswerEvent;

    /// <summary>
    /// inviteCode is copied only when non-empty, so the default "" sends the request without one.
    /// Like the other expect-reply sends, this names ENTER_ROOM_ANSWER and also passes 10f.
    /// </summary>
    public static void EnterRoomRequest(int roomID, string inviteCode = "")
    {
        EnterRoomRequest request = new EnterRoomRequest();
        request.roomId = roomID;
        if (!string.IsNullOrEmpty(inviteCode)) request.inviteCode = inviteCode;

        networkLayer.Send(CommandID.ENTER_ROOM_REQUEST, request,
            (int) CommandID.ENTER_ROOM_ANSWER, 10f);
    }

    /// <summary>
    /// States 1 to 5 each show their own localized prompt. State 100 matches an empty branch, and
    /// any other non-zero state shows nothing. Only state 0 changes client state.
    /// enterRoomAnswerEvent fires for every state.
    /// </summary>
    static void OnEnterRoomAnswer(EnterRoomAnswer answer)
    {
        if (answer.state == 1)
        {
            MessageBox.Prompt(L10N.Localize("房间不存在"), 3.0f);
        }else if (answer.state == 2)
        {
            MessageBox.Prompt(L10N.Localize("玩家正在游戏中"), 3.0f);
        }else if (answer.state == 3)
        {
            MessageBox.Prompt(L10N.Localize("上一轮游戏未结束"), 3.0f);
        }
        else if (answer.state == 4)
        {
            MessageBox.Prompt(L10N.Localize("房间人数已达上线"), 3.0f);
        }else if (answer.state == 5)
        {
            MessageBox.Prompt(L10N.Localize("未达到进入房间条件"), 3f);
        }
        else if (answer.state == 100)
        {
        }

        // State 0 needs GameMode.currentMode to be a WorldMode, or the cast throws
        // InvalidCastException. It marks the player as in a room, shows RoomUI and records roomId
        // as lastRoomId.
        if (answer.state == 0)
        {
            ((WorldMode) GameMode.currentMode).gameState = GameState.InTheRoom;
            RoomUI.ShowUI();
            DataPool.Instance.localPlayer.lastRoomId = answer.roomId;
        }

        if (enterRoomAnswerEvent != null)
            enterRoomAnswerEvent(answer);
    }

    public static Action<EnterRoomNotify> enterRoomNotifyEvent;

    static void OnEnterRoomNotify(EnterRoomNotify notify)
    {
        if (enterRoomNotifyEvent != null)
            enterRoomNotifyEvent(notify);
    }

    /// <summary>
    /// Quick-join by MoldType. ENTER_ROOM_ANSWER is passed as the expected reply, the same id as a
    /// direct join, so OnEnterRoomAnswer handles both join paths.
    /// </summary>
    public static void QuikEnterRoomRequest(MoldType moldType)
    {
        QuikEnterRoomRequest request = new QuikEnterRoomRequest();
        request.moldType = (int) moldType;
        networkLayer.Send(CommandID.QUIK_ENTER_ROOM_REQUEST, request,
            (int) CommandID.ENTER_ROOM_ANSWER);
    }

    /// <summary>
    /// Stamps ss with the send time, which is read back when the exit answer is logged. Like
    /// EnterRoomRequest, it names the reply id and passes 10f.
    /// </summary>
    public static void ExitRoomRequest()
    {
        ExitRoomRequest request = new ExitRoomRequest();
        ss = System.DateTime.UtcNow;
        networkLayer.Send(CommandID.EXIT_ROOM_REQUEST, request, (int) CommandID.EXIT_ROOM_ANSWER,10f);
    }

    public static Action<ExitRoomAnswer> exitRoomAnswerEvent;
    public static Action<ExitRoomNotify> exitRoomNotifyEvent;
    /// <summary>
    /// Send time of the last ExitRoomRequest. It is written there and read only by the log line in
    /// OnExitRoomAnswer.
    /// </summary>
    private static DateTime ss;

    static void OnExitRoomAnswer(ExitRoomAnswer answer)
    {
        Debug.Log("(ss - System.DateTime.UtcNow).Milliseconds:"+(ss - System.DateTime.UtcNow).Milliseconds);

        if (exitRoomAnswerEvent != null)
            exitRoomAnswerEvent(answer);
    }

    static void OnExitRoomNotify(ExitRoomNotify notify)
    {
        if (exitRoomNotifyEvent != null)
            exitRoomNotifyEvent(notify);
    }

    //创建房间
    public static Action<CreateRoomAnswer> createRoomAnswerEvent;

    /// <summary>
    /// Copies the name, visibility flag, room type, speaking time, job list and MoldType into the
    /// request. The jobs are appended with AddRange, so the request keeps the order of the argument
    /// list.
    /// </summary>
    public static void CreateRoomRequest(string name, string password, bool isShow, int roomType, int speakTime, List<int> jobs, MoldType moldType)
    {
        CreateRoomRequest request = new CreateRoomRequest();
        request.name = name;
        request.isShow = isShow;
        request.roomType = roomType; //是否百倍牌局
        request.speakTime = speakTime; //发言时间
        request.jobs.AddRange(jobs);
        request.moldType = (int)moldType;
        networkLayer.Send(CommandID.CREATE_ROOM_REQUEST, request);
    }

    static void OnCreateRoomAnswer(CreateRoomAnswer answer)
    {
        if (createRoomAnswerEvent != null)
            createRoomAnswerEvent(answer);
    }

    //获取指定房间信息
    public static Action<GetRoomsByIdsAnswer> getRoomsByIdsAnswerEvent;

    /// <summary>
    /// Fetches specific rooms by id. The ids are appended in the given order, and an empty list
    /// sends a request with no ids.
    /// </summary>
    public static void GetRoomsByIdsRequest(List<int> ids)
    {
        GetRoomsByIdsRequest request = new GetRoomsByIdsRequest();
        request.ids.AddRange(ids);
        networkLayer.Send(CommandID.GET_ROOMS_BY_IDS_REQUEST, request);
    }

    static void OnGetRoomsByIdsAnswer(GetRoomsByIdsAnswer answer)
    {
        if (getRoomsByIdsAnswerEvent != null)
            getRoomsByIdsAnswerEvent(answer);
    }

    public static Action<UpdateRoomsByIdsAnswer> updateRoomsByIdsAnswerEvent;

    /// <summary>
    /// Same payload shape as GetRoomsByIdsRequest, but it uses a different command, and its answer
    /// is routed to updateRoomsByIdsAnswerEvent.
    /// </summary>
    public static void UpdateRoomsByIdsRequest(List<int> ids)
    {
        UpdateRoomsByIdsRequest request = new UpdateRoomsByIdsRequest();
        request.ids.AddRange(ids);
        networkLayer.Send(CommandID.UPDATE_ROOMS_BY_IDS_REQUEST, request);
    }

    static void UpdateRoomsByIdsAnswer(UpdateRoomsByIdsAnswer answer)
    {
        if (updateRoomsByIdsAnswerEvent != null)
            updateRoomsByIdsAnswerEvent(answer);
    }

    public static Action<GetRoomAnswer> getRoomAnswerEvent;

    public static void GetRoomRequest(int roomID)
    {
        GetRoomRequest request = new GetRoomRequest();
        request.roomId = roomID;
        networkLayer.Send(CommandID.GET_ROOM_REQUEST, request);
    }

    static void OnGetRoomAnswer(GetRoomAnswer answer)
    {
        if (getRoomAnswerEvent != null)
            getRoomAnswerEvent(answer);
    }

    //改变准备状态请求
    public static void ChangeReadyRequest(bool _readyState)
    {
        // The wire value is an int: true becomes 1 and false becomes 0.
        int state = _readyState ? 1 : 0;
        ChangeReadyRequest request = new ChangeReadyRequest();
        request.readyState = state;
        networkLayer.Send(CommandID.CHANGE_READY_REQUEST, request);
    }

    public static Action<ChangeReadyNotify> changeReadyNotifyEvent;

    static void OnChangeReadyNotify(ChangeReadyNotify notify)
    {
        if (changeReadyNotifyEvent != null)
            changeReadyNotifyEvent(notify);
    }

	//上麦请求
    public static void SitRequest()
    {
        // SitRequest and LeaveSitRequest send empty messages. Their results come back as SitNotify
        // and LeaveSitNotify, which are forwarded unchanged.
        SitRequest request = new SitRequest();
        networkLayer.Send(CommandID.SIT_REQUEST, request);
    }

    public static Action<SitNotify> SitNotifyEvent;

    static void OnSitNotify(SitNotify notify)
    {
        if (SitNotifyEvent != null)
            SitNotifyEvent(notify);
    }

	//下麦请求
    public static void LeaveSitRequest()
    {
        LeaveSitRequest request = new LeaveSitRequest();
        networkLayer.Send(CommandID.LEAVE_SIT_REQUEST, request);
    }

    public static Action<LeaveSitNotify> leaveSitNotifyEvent;

    static void OnLeaveSitNotify(LeaveSitNotify notify)
    {
        if (leaveSitNotifyEvent != null)
            leaveSitNotifyEvent(notify);
    }

	//游戏结束
    public static Action<EndGameNotify> endGameNotifyEvent;

    /// <summary>
    /// Clears the shared room chat list before listeners run, so anything they show after the game
    /// starts from an empty chat list.
    /// </summary>
    static void OnEndGameNotify(EndGameNotify notify)
    {
        ChatMode.roomChatInfoList.Clear();
        if (endGameNotifyEvent != null)
            endGameNotifyEvent(notify);
    }

    public static Action<WillEndGameNotify> willEndGameNotifyEvent;

    static void OnWillEndGameNotify(WillEndGameNotify notify)
    {
        if (willEndGameNotifyEvent != null)
            willEndGameNotifyEvent(notify);
    }


    //申请麦t上
    public static void ShiftsMICRequest()
    {
        ShiftsMICRequest request = new ShiftsMICRequest();
        networkLayer.Send(CommandID.SHIFTS_MIC_REQUEST, request);
    }

    public static Action<ShiftsMICAnswer> shiftsMICAnswerEvent;

    static void OnShiftsMICAnswer(ShiftsMICAnswer answer)
    {
        if (shiftsMICAnswerEvent != null)
            shiftsMICAnswerEvent(answer);
    }

    //查看上麦列表，同GetRoomAnswer
    public static void GetShiftsMICRequest()
    {
        GetShiftsMICRequest request = new GetShiftsMICRequest();
        networkLayer.Send(CommandID.GET_SHIFTS_MIC_REQUEST, request);
    }

    public static Action<GetShiftsMICAnswer> getShiftsMICAnswerEvent;

    static void OnGetShiftsMICAnswer(GetShiftsMICAnswer answer)
    {
        if (getShiftsMICAnswerEvent != null)
            getShiftsMICAnswerEvent(answer);
    }

    public static void GetSpectatorRequest()
    {
        GetSpectatorRequest request = new GetSpectatorRequest();
        networkLayer.Send(CommandID.GET_SPECTATOR_REQUEST, request);
    }

    public static Action<GetSpectatorAnswer> getSpectatorAnswerEvent;

    static void OnGetSpectatorAnswer(GetSpectatorAnswer answer)
    {
        if (getSpectatorAnswerEvent != null)
            getSpectatorAnswerEvent(answer);
    }

    public static Action<RoomGameReadyNotify> roomGameReadyNotifyEvent;

    static void OnRoomGameReadyNotify(RoomGameReadyNotify notify)
    {
        if (roomGameReadyNotifyEvent != null)
            roomGameReadyNotifyEvent(notify);
    }

    public static Action<BeginGameNotify> beginGameNotifyEvent;

    static void OnBeginGameNotify(BeginGameNotify notify)
    {
        if (beginGameNotifyEvent != null)
            beginGameNotifyEvent(notify);
    }

    //执法结果
    public static Action<ExecGameNotify> execGameNotifyEvent;

    /// <summary>
    /// When two or more delegates are attached to execGameNotifyEvent, a dialog is shown first, and
    /// the notify is still delivered to every listener afterwards. GetInvocationList is called only
    /// after the null check, since calling it on a null field would throw.
    /// </summary>
    static void OnExecGameNotify(ExecGameNotify notify)
    {
        if (execGameNotifyEvent != null)
        {
            if (execGameNotifyEvent.GetInvocationList().Length >= 2)
            {
                MessageBox.MsgBox("注册事件重复", string.Empty);
            }
            execGameNotifyEvent(notify);
            
        }
    }

    public static Action<PlayerSpeakNotify> playerSpeakNotifyEvent;

    static void OnPlayerSpeakNotify(PlayerSpeakNotify notify)
    {
        if (playerSpeakNotifyEvent != null)
            playerSpeakNotifyEvent(notify);
    }

    public static void PlayerEndSpeakRequest()
    {
        PlayerEndSpeakRequest request = new PlayerEndSpeakRequest();
        networkLayer.Send(CommandID.PLAYER_END_SPEAK_REQUEST, request);
    }

    public static Action<PlayerEndSpeakNotify> playerEndSpeakNotifyEvent;

    static void OnPlayerEndSpeakNotify(PlayerEndSpeakNotify notify)
    {
        if (playerEndSpeakNotifyEvent != null)
            playerEndSpeakNotifyEvent(notify);
    }

    /// <summary>
    /// The enum is converted to int for the wire, and objs is sent as a single int. The type is
    /// also written to the Unity log.
    /// </summary>
    public static void PlayerExecRequest(PlayerExecType type, int objs)
    {
        UnityEngine.Debug.Log("PlayerExecType:" + type);
        PlayerExecRequest request = new PlayerExecRequest();
        request.objs = objs;
        request.type = (int) type;
        networkLayer.Send(CommandID.PLAYER_EXEC_REQUEST, request);
    }

    public static Action<PlayerExecAnswer> playerExecAnswerEvent;

    static void OnPlayerExecAnswer(PlayerExecAnswer answer)
    {
        if (playerExecAnswerEvent != null)
            playerExecAnswerEvent(answer);
    }

    public static Action<PlayerExecNotify> playerExecNotifyEvent;

    static void OnPlayerExecNotify(PlayerExecNotify notify)
    {
        if (playerExecNotifyEvent != null)
            playerExecNotifyEvent(notify);
    }

    public static Action<VoteNotify> VoteNotifyEvent;

    static void OnVoteNotify(VoteNotify notify)
    {
        if (VoteNotifyEvent != null)
            VoteNotifyEvent(notify);
    }

    public static Action<JobDataNotify> JobDataNotifyEvent;

    static void OnJobDataNotify(JobDataNotify notify)
    {
        if (JobDataNotifyEvent != null)
            JobDataNotifyEvent(notify);
    }

    public static Action<StandNotify> StandNotifyEvent;

    static void OnStandNotify(StandNotify notify)
    {
        if (StandNotifyEvent != null)
            StandNotifyEvent(notify);
    }

    public static Action<GetRoomInfoAnswer> getRoomInfoAnswerEvent;

    public static void GetRoomInfoRequest()
    {
        GetRoomInfoRequest request = new GetRoomInfoRequest();
        networkLayer.Send(CommandID.GET_ROOM_INFO_REQUEST, request);
    }

    static void OnGetRoomInfoAnswer(GetRoomInfoAnswer answer)
    {
        if (getRoomInfoAnswerEvent != null)
            getRoomInfoAnswerEvent(answer);
    }

    public static Action<ChangeProcessTimeNofify> changeProcessTimeNofifyEvent;

    static void OnChangeProcessTimeNofify(ChangeProcessTimeNofify notify)
    {
        if (changeProcessTimeNofifyEvent != null)
            changeProcessTimeNofifyEvent(notify);
    }

    //获取当前阶段过期时间相关信息
    public static void GetNowProcessInfoRequest()
    {
        GetNowProcessInfoRequest request = new GetNowProcessInfoRequest();
        networkLayer.Send(CommandID.GET_NOW_PROCESS_INFO_REQUEST, request);
    }

    //玩家切换到后台
    public static void PlayerInBackgroundRequest()
    {
        PlayerInBackgroundRequest request = new PlayerInBackgroundRequest();
        networkLayer.Send(CommandID.PLAYER_IN_BACKGROUND_REQUEST, request);
    }

    public static Action<PlayerInBackgroundNotify> playerInBackgroundNotifyEvent;

    static void PlayerInBackgroundNotify(PlayerInBackgroundNotify notify)
    {
        if (playerInBackgroundNotifyEvent != null)
            playerInBackgroundNotifyEvent(notify);
    }

    /// <summary>
    /// Messages whose ZhLength exceeds 400 get a prompt and are not sent; a length of exactly 400
    /// is allowed. ext goes into the request's extend field unchanged.
    /// </summary>
    public static void PlayerSendMessageRequest(string message, string ext)
    {
        if (message.ZhLength() > 400)
        {
            MessageBox.Prompt(L10N.Localize("文字超出了长度"), 3.0f);
            return;
        }

        PlayerSendMessageRequest request = new PlayerSendMessageRequest();
        request.message = message;
        request.extend = ext;
        networkLayer.Send(CommandID.PLAYER_SEND_MESSAGE_REQUEST, request);
    }

    public static Action<PlayerSendMessageNotify> playerSendMessageNotifyEvent;

    static void OnPlayerSendMessageNotify(PlayerSendMessageNotify notify)
    {
        if (playerSendMessageNotifyEvent != null)
            playerSendMessageNotifyEvent(notify);
    }

    public static Action<RecordIdentityAnswer> recordIdentityAnswerEvent;

    /// <summary>
    /// Sends uid and val as given. The reply is checked in OnRecordIdentityAnswer.
    /// </summary>
    public static void RecordIdentityRequest(int uid, int val)
    {
        RecordIdentityRequest request = new RecordIdentityRequest();
        request.uid = uid;
        request.val = val;
        networkLayer.Send(CommandID.RECORD_IDENTITY_REQUEST, request);
    }

    /// <summary>
    /// Any non-zero state shows a failure prompt and returns before recordIdentityAnswerEvent, so
    /// listeners only ever receive state 0 answers.
    /// </summary>
    static void OnRecordIdentityAnswer(RecordIdentityAnswer answer)
    {
        if (answer.state != 0)
        {
            MessageBox.Prompt(L10N.Localize("标记未成功"), 3.0f);
            return;
        }
        if (recordIdentityAnswerEvent != null)
            recordIdentityAnswerEvent(answer);
    }

    public static Action<MatchingRoomNotify> matchingRoomNotifyEvent;

    /// <summary>
    /// Starts matching with an empty request. Progress arrives through the MatchingRoom,
    /// MatchingStateChange, MatchingSuccess and ReMatchingRoom notifies, each forwarded to its own
    /// Action.
    /// </summary>
    public static void MatchingRoomRequest()
    {
        MatchingRoomRequest request = new MatchingRoomRequest();
        networkLayer.Send(CommandID.MATCHING_ROOM_REQUEST, request);
    }

    static void OnMatchingRoomNotify(MatchingRoomNotify notify)
    {
        if (matchingRoomNotifyEvent != null)
            matchingRoomNotifyEvent(notify);
    }

    public static Action<MatchingStateChangeNotify> matchingStateChangeNotifyEvent;

    /// <summary>
    /// matchState is passed through as a raw int; this class gives its values no meaning.
    /// </summary>
    public static void MatchingStateChangeRequest(int matchState)
    {
        MatchingStateChangeRequest request = new MatchingStateChangeRequest();
        request.matchState = matchState;
        networkLayer.Send(CommandID.MATCHING_STATE_CHANGE_REQUEST, request);
    }

    static void OnMatchingStateChangeNotify(MatchingStateChangeNotify notify)
    {
        if (matchingStateChangeNotifyEvent != null)
            matchingStateChangeNotifyEvent(notify);
    }

    public static Action<MatchingSuccessNotify> matchingSuccessNotifyEvent;

    static void OnMatchingSuccessNotify(MatchingSuccessNotify notify)
    {
        if (matchingSuccessNotifyEvent != null)
            matchingSuccessNotifyEvent(notify);
    }

    public static Action<ReMatchingRoomNotify> reMatchingRoomNotifyEvent;

    static void OnReMatchingRoomNotify(ReMatchingRoomNotify notify)
    {
        if (reMatchingRoomNotifyEvent != null)
            reMatchingRoomNotifyEvent(notify);
    }


    /// <summary>
    /// Applies a partial update: each key in the notify overwrites that key in DataPool's bool, int
    /// and string variable maps, and keys not mentioned keep their old values. Quest conditions are
    /// rechecked with OnUpdateCondition(true) only after all three maps are written, so the check
    /// sees every change from the notify.
    /// </summary>
    static void OnPlayerVarChangeNotify(PlayerVarChangeNotify obj)
    {
        var bv = DataPool.Instance.BoolVars;
        var iv = DataPool.Instance.IntVars;
        var sv = DataPool.Instance.StrVars;
        foreach (var bVar in obj.vars.boolVars)
        {
            bv[bVar.key] = bVar.value;
        }

        foreach (var iVar in obj.vars.intVars)
        {
            iv[iVar.key] = iVar.value;
        }


        foreach (var sVar in obj.vars.strVars)
        {
            sv[sVar.key] = sVar.value;
        }

        DataPool.Instance.QuestMgr.OnUpdateCondition(true);
    }

    /// <summary>
    /// notify.now is passed on as milliseconds since the Unix epoch.
    /// </summary>
    public static void OnSystemTimeSyncNotify(SystemTimeNotify notify)
    {
        SyncServerTime(notify.now);
    }

    /// <summary>
    /// Records both clocks at the same instant: loginLocalTime is local UTC now, and
    /// loginServerTime is the Unix epoch plus time milliseconds. Example: time 90000 gives a
    /// loginServerTime 90 seconds past the epoch.
    /// </summary>
    public static void SyncServerTime(long time)
    {
        DataPool.Instance.loginLocalTime = DateTime.UtcNow;
        DataPool.Instance.loginServerTime = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(time);
    }

    /// <summary>
    /// Stores each counter whole, keyed by its flag, and replaces any earlier counter with the same
    /// flag. Flags not in the notify are kept. Quest conditions are then rechecked.
    /// </summary>
    static void OnPlayerCounterChangeNotify(PlayerCounterChangeNotify obj)
    {
        var pc = DataPool.Instance.PeriodCounters;
        foreach (var info in obj.counter)
        {
            pc[info.flag] = info;
        }

        DataPool.Instance.QuestMgr.OnUpdateCondition(true);
    }

    /// <summary>
    /// Role cooldown values are seconds since the Unix epoch, scaled by 1000L to milliseconds
    /// before AddMilliseconds. Example: a value of 120 becomes 120000 ms, two minutes past the
    /// epoch, stored in timerVars under the entry's key. The long literal keeps the product in long
    /// arithmetic, so a value above 2147483 seconds does not overflow int.
    /// </summary>
    static void OnPlayerRoleCdInfoSync(PlayerRoleCdInfoSync sync)
    {
        for (int i = 0; i < sync.roleCd.Count; i++)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(sync.roleCd[i].value * 1000L);

            DataPool.Instance.timerVars[sync.roleCd[i].key] = dt;
        }
    }

    /// <summary>
    /// Same seconds-to-DateTime conversion as OnPlayerRoleCdInfoSync, applied only to the entries
    /// in this notify. Keys not included keep their previous times.
    /// </summary>
    static void OnPlayerChangeRoleCdInfoNotify(PlayerChangeRoleCdInfoNotify notify)
    {
        for (int i = 0; i < notify.roleCd.Count; i++)
        {
            long value = notify.roleCd[i].value;
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(value * 1000L);
            DataPool.Instance.timerVars[notify.roleCd[i].key] = dt;
        }
    }

    /// <summary>
    /// Clears raiseDisconnectEvent on the layer before sending the logout. This class never sets it
    /// back to true.
    /// </summary>
    public static void RequestLogoutWorld()
    {
        networkLayer.raiseDisconnectEvent = false;
        WorldLogoutRequest request = new WorldLogoutRequest();
        networkLayer.Send(CommandID.WORLD_LOGOUT_REQUEST, request);
    }

    /// <summary>
    /// Receives the text to show for every reason except 0 and 3, which end in a quit dialog
    /// instead.
    /// </summary>
    public static event Action<string> logoutWorldEvent;

    /// <summary>
    /// Reasons 0 and 3 close the connection, show a modal with the server alert or a default text,
    /// quit the application when the box reports true, and return without logoutWorldEvent. Reasons
    /// 1 and 2 substitute their own default only when alert is empty. Every other reason passes the
    /// alert unchanged, even when it is empty. The chosen text then goes to logoutWorldEvent.
    /// </summary>
    static void OnWorldLogoutNotify(WorldLogoutNotify notify)
    {
        string messageStr = notify.alert;
        if (notify.reason == 0)
        {
            networkLayer.Close();
            if (string.IsNullOrEmpty(notify.alert))
                messageStr = "维护强制离线";
            // The callback's bool is the result MessageBox reports for the dialog.
            // Application.Quit runs only when it is true.
            MessageBox.MsgBox(messageStr, null, false, (v) =>
            {
                if (v)
                {
                    UnityEngine.Debug.Log("exit");
                    Application.Quit();
                }
            });
            // Returning here keeps reason 0 away from the reason 3 check and from
            // logoutWorldEvent.
            return;
        }
        else if (notify.reason == 1)
        {
            if (string.IsNullOrEmpty(notify.alert))
                messageStr = "闲置时间过长,点击重新连接";
        }
        else if (notify.reason == 2 && string.IsNullOrEmpty(notify.alert))
        {
            // Unlike reason 1, the empty-alert test is part of this branch's condition, so reason
            // 2 with an alert simply keeps the alert text.
            messageStr = "有玩家使用你的账号,点击重新连接";
        }

        // A separate if, outside the chain above. Reason 3 matches none of those branches, so it
        // is handled only here.
        if (notify.reason == 3)
        {
            networkLayer.Close();
            if (string.IsNullOrEmpty(notify.alert))
                messageStr = "角色封禁,强制离线";
            MessageBox.MsgBox(messageStr, null, false, (v) =>
            {
                if (v)
                {
                    UnityEngine.Debug.Log("exit");
                    Application.Quit();
                }
            });
            return;
        }

        if (logoutWorldEvent != null)
            logoutWorldEvent(messageStr);
    }

    /// <summary>
    /// Sends the serialized settings string unchanged. OnClientSettingSaveAnswer ignores the reply,
    /// so no confirmation reaches any caller.
    /// </summary>
    public static void RequestSaveClientSettings(string clientSettings)
    {
        ClientSettingSaveRequest request = new ClientSettingSaveRequest();
        request.clientSetting = clientSettings;

        networkLayer.Send(CommandID.CLIENT_SETTING_SAVE_REQUEST, request);
    }

    private static void OnClientSettingSaveAnswer(ClientSettingSaveAnswer answer)
    {
    }

    /// <summary>
    /// Raised once for each pid that had no Item yet, right after that Item is inserted.
    /// </summary>
    public static event Action<Item> addItemEvent;

    /// <summary>
    /// Both list events fire after a repository update and carry the full lists, not just the
    /// changed entries.
    /// </summary>
    public static event Action<List<RealItemInfo>> itemUpdateEvent;

    public static event Action<List<Item>> itemListUpdateEvent;

    /// <summary>
    /// Merges a repository delta into two parallel lists keyed by pid: DataPool.Instance.items
    /// holds RealItemInfo records, and myItems holds Item objects with config info. A known pid
    /// gets its count and validity updated and is removed at count 0; an unknown pid is inserted at
    /// the front. The Item list is then sorted, both lists are written back, both list events fire
    /// and quest conditions are rechecked. A null DataPool list starts empty, so both fields are
    /// non-null after the first notify.
    /// </summary>
    static void OnUpdateRepositoryNotify(UpdateRepositoryNotify notify)
    {
        UnityEngine.Debug.Log("物品有改变返回");
        List<RealItemInfo> realItem = DataPool.Instance.items ?? new List<RealItemInfo>();
        List<Item> item = DataPool.Instance.myItems ?? new List<Item>();
        // Each repository entry is matched by pid. When a pid appears twice in one notify, the
        // second entry updates whatever the first created or changed.
        foreach (var m in notify.repository)
        {
            int i = realItem.FindIndex((RealItemInfo m1) => { return m1.pid == m.pid; });
            var nitem = realItem.Find((RealItemInfo m1) => { return m1.pid == m.pid; });
            var olditem = item.Find((Item m1) => { return m1.ID == m.pid; });
            if (olditem != null)
            {
                // Count and validity are copied before the zero check, so an Item removed here
                // still reads count 0 wherever else it is referenced.
                olditem.Count = m.count;
                olditem.validityTime = m.validityTime;
                if (m.count == 0)
                {
                    item.Remove(olditem);
                }
            }
            else
            {
                // A new Item takes its Info from ItemConfig by code, goes to index 0, and is
                // announced through addItemEvent before the loop moves on.
                Item a = new Item();
                a.ID = m.pid;
                a.Count = m.count;
                a.Info = ConfigManager.ItemConfig.GetItemInfo(m.code);
                a.validityTime = m.validityTime;
                item.Insert(0, a);
                if (addItemEvent != null)
                    addItemEvent(a);
            }


            if (nitem != null)
            {
                nitem.count = m.count;
                nitem.validityTime = m.validityTime;
                if (m.count == 0)
                {
                    realItem.Remove(nitem);
                }
            }
            else
            {
                // The incoming entry itself is inserted at the front of the RealItemInfo list.
                realItem.Insert(0, m);
            }
        }

        DataPool.Instance.items = realItem;

        // Ordering for dress items whose childID resolves to a CharacterElement: RAHMEN elements
        // go after all others; two RAHMEN, or two of the same category, sort by ascending id;
        // different categories sort by their enum value. Example: ids 9 and 4 in one category
        // compare as 5, so 4 comes first, and a RAHMEN against any other category returns 1. Any
        // pair where either side is not a dress or lacks an element compares as 1.
        item.Sort(((info1, info2) =>
        {
            if (info1.Info.IsDress && info2.Info.IsDress)
            {
                var ce1 = ConfigManager.ElementsDB.GetCharacterElementById(info1.Info.childID);
                var ce2 = ConfigManager.ElementsDB.GetCharacterElementById(info2.Info.childID);
                if (ce1 != null && ce2 != null)
                {
                    if (ce1.category == CharacterElement.ElementCategory.RAHMEN &&
                        ce2.category == CharacterElement.ElementCategory.RAHMEN)
                        return ce1.id - ce2.id;
                    if (ce1.category == CharacterElement.ElementCategory.RAHMEN)
                        return 1;
                    if (ce2.category == CharacterElement.ElementCategory.RAHMEN)
                        return -1;

                    if (ce1.category == ce2.category)
                        return ce1.id - ce2.id;
                    return ((int) ce1.category) - ((int) ce2.category);
                }
            }

            return 1;
        }));

        // Written back after sorting, so myItems listeners and later readers see the sorted order.
        DataPool.Instance.myItems = item;

        if (itemUpdateEvent != null) itemUpdateEvent(DataPool.Instance.items);
        if (itemListUpdateEvent != null) itemListUpdateEvent(DataPool.Instance.myItems);
        DataPool.Instance.QuestMgr.OnUpdateCondition(true);
    }

    /// <summary>
    /// Checks local balances before sending: money must cover costDiamond and gold must cover
    /// costGold, with equal amounts allowed. Example: money 50 and costDiamond 80 shows a prompt
    /// and sends nothing. The diamond check runs first, so when both are short only its prompt
    /// appears. Balances are not deducted here; they change when PLAYER_MODIFY_ATTRIB answers
    /// arrive.
    /// </summary>
    public static void PlayerBuyItemRequest(List<OriginalItemInfo> buys, int costDiamond, int costGold)
    {
        if (DataPool.Instance.localPlayer.money < costDiamond)
        {
            MessageBox.Prompt(L10N.Localize("钻石不足"), 3.0f);
            return;
        }

        if (DataPool.Instance.localPlayer.gold < costGold)
        {
            MessageBox.Prompt(L10N.Localize("金币不足"), 3.0f);
            return;
        }

        PlayerBuyItemRequest request = new PlayerBuyItemRequest();
        request.goods.AddRange(buys);
        // Names PLAYER_BUY_ITEM_ANSWER as the expected reply.
        networkLayer.Send(CommandID.PLAYER_BUY_ITEM_REQUEST, request, (int) CommandID.PLAYER_BUY_ITEM_ANSWER);
    }

    public static Action<PlayerBuyItemAnswer> playerBuyItemAnswerEvent;

    static void OnPlayerBuyItemAnswer(PlayerBuyItemAnswer answer)
    {
        if (playerBuyItemAnswerEvent != null)
            playerBuyItemAnswerEvent(answer);
    }

    public static void PlayerChangeEquipRequest(EquipInfo equip)
    {
        PlayerChangeEquipRequest request = new PlayerChangeEquipRequest();
        request.equip = equip;
        networkLayer.Send(CommandID.PLAYER_CHANGE_EQUIP_REQUEST, request);
    }

    public static Action<PlayerChangeEquipAnswer> playerChangeEquipAnswerEvent;

    static void OnPlayerChangeEquipAnswer(PlayerChangeEquipAnswer answer)
    {
        if (playerChangeEquipAnswerEvent != null)
            playerChangeEquipAnswerEvent(answer);
    }

    public static Action<PlayerChangeEquipNotify> playerChangeEquipNotifyEvent;

    static void OnPlayerChangeEquipNotify(PlayerChangeEquipNotify notify)
    {
        if (playerChangeEquipNotifyEvent != null)
            playerChangeEquipNotifyEvent(notify);
    }

    public static Action<ShowGainNotify> showGainNotifyEvent;

    /// <summary>
    /// Returns early, with no item UI and no event, when any gained item has the code "HYD_1".
    /// Otherwise ShowItemUI displays the notify before listeners run.
    /// </summary>
    static void OnShowGainNotify(ShowGainNotify notify)
    {
        if (notify.item.Exists((info => info.code.Equals("HYD_1"))))
        {
            return;
        }

        ShowItemUI.ShowUI(notify);
        if (showGainNotifyEvent != null)
            showGainNotifyEvent(notify);
    }

    public static void PlayerRecycleItemRequest()
    {
        PlayerRecycleItemRequest request = new PlayerRecycleItemRequest();
        networkLayer.Send(CommandID.PLAYER_RECYCLE_ITEM_REQUEST, request);
    }

    public static Action<PlayerRecycleItemAnswer> playerRecycleItemAnswerEvent;

    static void OnPlayerRecycleItemAnswer(PlayerRecycleItemAnswer answer)
    {
        if (playerRecycleItemAnswerEvent != null)
            playerRecycleItemAnswerEvent(answer);
    }

    /// <summary>
    /// pid is the same key used to match entries in the repository lists.
    /// </summary>
    public static void PlayerRecycleSingleItemRequest(string pid)
    {
        PlayerRecycleSingleItemRequest request = new PlayerRecycleSingleItemRequest();
        request.pid = pid;
        networkLayer.Send(CommandID.PLAYER_RECYCLE_SINGLE_ITEM_REQUEST, request);
    }

    public static Action<PlayerRecycleSingleItemAnswer> PlayerRecycleSingleItemAnswerEvent;

    static void OnPlayerRecycleSingleItemAnswer(PlayerRecycleSingleItemAnswer answer)
    {
        if (PlayerRecycleSingleItemAnswerEvent != null)
            PlayerRecycleSingleItemAnswerEvent(answer);
    }

    /// <summary>
    /// Raised after OnPlayerModifyAttribAnswer updates localPlayer: updateMoneyEvent for both GOLD
    /// and MONEY, updateVipEvent for VIPLEVEL and updateRechargeEvent for RECHARGENUM.
    /// </summary>
    public static Action updateMoneyEvent;
    public static Action updateVipEvent;
    public static Action updateRechargeEvent;
    /// <summary>
    /// Receives the season score from before the update; the new score is already in localPlayer
    /// when the listener runs.
    /// </summary>
    public static Action<int> updateDanScoreEvent;

    /// <summary>
    /// Each answer updates one localPlayer field, chosen by type, and casts data to int. Only GOLD,
    /// MONEY, VIPLEVEL, RECHARGENUM and SEASON_S raise an event. GOLD_W_E, LIVENESS, WALLET and
    /// PHOTOSIZE update silently, and any other type changes nothing.
    /// </summary>
    static void OnPlayerModifyAttribAnswer(PlayerModifyAttribAnswer answer)
    {
        if (answer.type == AttribType.GOLD)
        {
            DataPool.Instance.localPlayer.gold = (int) answer.data;
            if (updateMoneyEvent != null)
                updateMoneyEvent();
        }
        else if (answer.type == AttribType.MONEY)
        {
            DataPool.Instance.localPlayer.money = (int) answer.data;
            if (updateMoneyEvent != null)
                updateMoneyEvent();
        }
        else if (answer.type == AttribType.VIPLEVEL)
        {
            DataPool.Instance.localPlayer.vipLevel = (int) answer.data;
            if (updateVipEvent != null)
                updateVipEvent();
        }
        else if (answer.type == AttribType.RECHARGENUM)
        {
            DataPool.Instance.localPlayer.rechargeNum = (int) answer.data;
            if (updateRechargeEvent != null)
                updateRechargeEvent();
        }
        else if (answer.type == AttribType.GOLD_W_E)
        {
            DataPool.Instance.localPlayer.goldWE = (int) answer.data;
        }
        else if (answer.type == AttribType.SEASON_S)//段位
        {
            // Captured before the overwrite so the listener can compare. Example: 1200 is stored
            // and 1250 arrives, so the event gets 1200 while localPlayer.seasonScore already reads
            // 1250.
            int prevDan = DataPool.Instance.localPlayer.seasonScore;
            DataPool.Instance.localPlayer.seasonScore = (int)answer.data;
            if (updateDanScoreEvent != null)
                updateDanScoreEvent(prevDan);
        }
        else if (answer.type == AttribType.LIVENESS) //活跃值
        {
            DataPool.Instance.localPlayer.liveness = (int)answer.data;
        }
        else if(answer.type == AttribType.WALLET) //玩家的钱包
        {
            DataPool.Instance.localPlayer.wallet = (int)answer.data;
        }
        else if (answer.type == AttribType.PHOTOSIZE) //个人头像
        {
            DataPool.Instance.localPlayer.photoSize = (int)answer.data;
        }
    }

    public static void PlayerModifyNameRequest(string name)
    {
        PlayerModifyNameRequest request = new PlayerModifyNameRequest();
        request.name = name;
        networkLayer.Send(CommandID.PLAYER_MODIFY_NAME_REQUEST, request);
    }

    public static Action<PlayerModifyNameAnswer> PlayerModifyNameAnswerEvent;

    /// <summary>
    /// On success, both localPlayer.name and gameUserName take the server's name, which keeps the
    /// two in step. The event fires either way.
    /// </summary>
    static void OnPlayerModifyNameAnswer(PlayerModifyNameAnswer answer)
    {
        if (answer.isSuccess)
        {
            DataPool.Instance.localPlayer.name = answer.name;
            DataPool.Instance.gameUserName = answer.name;
        }

        if (PlayerModifyNameAnswerEvent != null)
            PlayerModifyNameAnswerEvent(answer);
    }

    public static void PlayerEditInformationRequest(int birthday, string province, string signature)
    {
        PlayerEditInformationRequest request = new PlayerEditInformationRequest();
        request.birthday = birthday;
        request.province = province;
        request.signature = signature;
        networkLayer.Send(CommandID.PLAYER_EDIT_INFORMATION_REQUEST, request);
    }

    public static Action<PlayerEditInformationAnswer> playerEditInformationAnswerEvent;

    /// <summary>
    /// Only state 0 copies birthday, province and signature back from the answer, so the values
    /// stored are the server's, not the request's.
    /// </summary>
    static void OnPlayerEditInformationAnswer(PlayerEditInformationAnswer answer)
    {
        if (answer.state == 0)
        {
            DataPool.Instance.localPlayer.birthday = answer.birthday;
            DataPool.Instance.localPlayer.province = answer.province;
            DataPool.Instance.localPlayer.signature = answer.signature;
        }

        if (playerEditInformationAnswerEvent != null)
            playerEditInformationAnswerEvent(answer);
    }
    /// <summary>
    /// 修改头像状态开关
    /// </summary>
    public static void PlayerChangeMyPhotoStateRequst(int phonesize)
    {
        // localPlayer.photoSize is changed by the PHOTOSIZE branch of OnPlayerModifyAttribAnswer,
        // not by this request.
        PlayerChangeMyPhotoStateRequst request = new PlayerChangeMyPhotoStateRequst();
        request.photoSize = phonesize;
        networkLayer.Send(CommandID.PLAYER_CHANGE_MY_PHOTO_STATE_REQUST, request);
    }

    public static void PlayerPersonalDetailsRequst(int uid)
    {
        PlayerPersonalDetailsRequst request = new PlayerPersonalDetailsRequst();
        request.uid = uid;
        networkLayer.Send(CommandID.PLAYER_PERSONAL_DETAILS_REQUST, request);
    }

    public static Action<PlayerPersonalDetailsAnswer> playerPersonalDetailsAnswerEvent;

    static void OnPlayerPersonalDetailsAnswer(PlayerPersonalDetailsAnswer answer)
    {
        if (playerPersonalDetailsAnswerEvent != null)
            playerPersonalDetailsAnswerEvent(answer);
    }

    /// <summary>
    /// Sends the amount and the payee fields unchanged. No local balance check is made before
    /// sending.
    /// </summary>
    public static void PlayerWithdrawDepositRequst(int amount, string realName, string alipayCcount)
    {
        PlayerWithdrawDepositRequst request = new PlayerWithdrawDepositRequst();
        request.amount = amount;
        request.realName = realName;
        request.alipayCcount = alipayCcount;
        networkLayer.Send(CommandID.PLAYER_WITHDRAW_DEPOSIT_REQUST, request);
    }

    public static Action<PlayerWithdrawDepositAnswer> playerWithdrawDepositAnswerEvent;

    /// <summary>
    /// A failed withdrawal shows a prompt and stops, so playerWithdrawDepositAnswerEvent only ever
    /// receives successful answers.
    /// </summary>
    static void OnPlayerWithdrawDepositAnswer(PlayerWithdrawDepositAnswer answer)
    {
        if (!answer.isSuccess)
        {
            MessageBox.Prompt(L10N.Localize("提现失败"), 3.0f);
            return;
        }

        if (playerWithdrawDepositAnswerEvent != null)
            playerWithdrawDepositAnswerEvent(answer);
    }

    public static void GetReportListRequest()
    {
        GetReportListRequest request = new GetReportListRequest();
        networkLayer.Send(CommandID.GET_REPORT_LIST_REQUEST, request);
    }

    public static Action<GetReportListAnswer> getReportListAnswerEvent;

    static void OnGetReportListAnswer(GetReportListAnswer answer)
    {
        if (getReportListAnswerEvent != null)
            getReportListAnswerEvent(answer);
    }

    public static void GetDetailReportRequest(string id)
    {
        GetDetailReportRequest request = new GetDetailReportRequest();
        request.id = id;
        networkLayer.Send(CommandID.GET_DETAIL_REPORT_REQUEST, request);
    }

    public static Action<GetDetailReportAnswer> getDetailReportAnswerEvent;

    static void GetDetailReportAnswer(GetDetailReportAnswer answer)
    {
        if (getDetailReportAnswerEvent != null)
            getDetailReportAnswerEvent(answer);
    }

    /// <summary>
    /// Parameterless refresh signals for friend UI. updateFriendList follows deletes, online
    /// changes and attribute changes; updateApplyFriendList follows application adds and removals.
    /// </summary>
    public static Action updateFriendList;
    public static Action updateApplyFriendList;

    /// <summary>
    /// Hands the full server friend list and the local list to FriendManager. No refresh event is
    /// raised here.
    /// </summary>
    static void OnPlayerFreindInfoSync(PlayerFreindInfoSync sync)
    {
        FriendManager.SetFriendDataList(DataPool.Instance.FriendDataList(), sync.friends);
    }

    /// <summary>
    /// Converts the server entry, removes the first local entry with the same uid, appends the new
    /// entry and re-sorts, so a resent uid replaces its old entry. Only newFreindInfoNotifyEvent
    /// fires; updateFriendList does not.
    /// </summary>
    static void OnNewFreindInfoNotify(NewFreindInfoNotify notify)
    {
        var serverFriendData = FriendManager.FriendInfoToFriendData(notify.friend);
        var clientdData = DataPool.Instance.FriendDataList().Find((info => info.uid == serverFriendData.uid));
        if (clientdData != null)
        {
            DataPool.Instance.FriendDataList().Remove(clientdData);
        }

        DataPool.Instance.FriendDataList().Add(serverFriendData);
        // Sort uses the default comparer of the element type, so the order depends on how that
        // type compares itself.
        DataPool.Instance.FriendDataList().Sort();
        if (newFreindInfoNotifyEvent != null)
            newFreindInfoNotifyEvent(notify);
    }

    /// <summary>
    /// Same as OnPlayerFreindInfoSync, for the pending application list.
    /// </summary>
    public static void OnPlayerApplyFreindInfoSync(PlayerApplyFreindInfoSync sync)
    {
        FriendManager.SetApplyFriendDataList(DataPool.Instance.ApplyFriendDataList(), sync.applys);
    }

    /// <summary>
    /// Mirrors OnNewFreindInfoNotify for applications: it replaces any entry with the same uid and
    /// re-sorts, then raises both the specific event and updateApplyFriendList.
    /// </summary>
    static void OnNewApplyFreindInfoNotify(NewApplyFreindInfoNotify notify)
    {
        var serverFriendData = FriendManager.ApplyFriendInfoToApplyFriendData(notify.apply);
        var clientdData = DataPool.Instance.ApplyFriendDataList()
            .Find((info => info.uid == serverFriendData.uid));
        if (clientdData != null)
        {
            DataPool.Instance.ApplyFriendDataList().Remove(clientdData);
        }

        DataPool.Instance.ApplyFriendDataList().Add(serverFriendData);
        DataPool.Instance.ApplyFriendDataList().Sort();
        if (newApplyFreindInfoNotifyEvent != null)
            newApplyFreindInfoNotifyEvent(notify);

        if (updateApplyFriendList != null)
            updateApplyFriendList();
    }

    public static Action<NewFreindInfoNotify> newFreindInfoNotifyEvent;

    public static Action<NewApplyFreindInfoNotify> newApplyFreindInfoNotifyEvent;

    public static Action<HandleApplyFriendAnswer> HandleApplyFriendAnswerEvent;

    public static Action<RemoveApplyFreindInfoNotify> RemoveApplyFreindInfoNotifyEvent;

    public static Action<DeleteFreindInfoNotify> deleteFreindInfoNotifyEvent;

    public static void ApplyFriendRequst(int uid)
    {
        ApplyFriendRequst request = new ApplyFriendRequst();
        request.uid = uid;
        networkLayer.Send(CommandID.APPLY_FRIEND_REQUST, request);
    }

    /// <summary>
    /// Each listed ApplyFriendType result gets its own prompt. Because type holds one value, at
    /// most one branch matches, even though the later checks are separate ifs. No event is raised.
    /// </summary>
    static void OnApplyFriendAnswer(ApplyFriendAnswer answer)
    {
        if (answer.type == ApplyFriendType.S_FOR_APPLY)
        {
            MessageBox.Prompt(L10N.Localize("成功发送申请"), 3.0f);
        }
        else if (answer.type == ApplyFriendType.F_BY_NO_ONE)
        {
            MessageBox.Prompt(L10N.Localize("不存在该玩家"), 3.0f);
        }

        if (answer.type == ApplyFriendType.F_BY_SELF_FULL)
        {
            MessageBox.Prompt(L10N.Localize("己方的好友已满"), 3.0f);
        }

        if (answer.type == ApplyFriendType.F_BY_OTHER_FULL)
        {
            MessageBox.Prompt(L10N.Localize("对方好友已满"), 3.0f);
        }

        if (answer.type == ApplyFriendType.F_BY_IN_APPLY)
        {
            MessageBox.Prompt(L10N.Localize("该玩家已经在你的申请列表中"), 3.0f);
        }

        if (answer.type == ApplyFriendType.F_BY_SET_LIMIT)
        {
            MessageBox.Prompt(L10N.Localize("该玩家设置了限制加好友"), 3.0f);
        }
    }

    public static void HandleApplyFriendRequst(bool agree, string id)
    {
        HandleApplyFriendRequst request = new HandleApplyFriendRequst();
        request.agree = agree;
        request.id = id;
        networkLayer.Send(CommandID.HANDLE_APPLY_FRIEND_REQUST, request);
    }

    static void OnHandleApplyFriendAnswer(HandleApplyFriendAnswer answer)
    {
        if (HandleApplyFriendAnswerEvent != null)
            HandleApplyFriendAnswerEvent(answer);
    }

    /// <summary>
    /// The removal by id goes through FriendManager before the specific event and the list refresh,
    /// so both see the updated list.
    /// </summary>
    static void OnRemoveApplyFreindInfoNotify(RemoveApplyFreindInfoNotify notify)
    {
        FriendManager.DeleteApplyFriendData(DataPool.Instance.ApplyFriendDataList(), notify.id);

        if (RemoveApplyFreindInfoNotifyEvent != null)
            RemoveApplyFreindInfoNotifyEvent(notify);

        if (updateApplyFriendList != null)
            updateApplyFriendList();
    }

    public static void DeleteFriendRequst(int uid)
    {
        DeleteFriendRequst request = new DeleteFriendRequst();
        request.uid = uid;
        networkLayer.Send(CommandID.DELETE_FRIEND_REQUST, request);
    }

    /// <summary>
    /// Only success shows a prompt. This answer does not touch the local friend list; that list
    /// changes in OnDeleteFreindInfoNotify.
    /// </summary>
    static void OnDeleteFriendAnswer(DeleteFriendAnswer answer)
    {
        if (answer.success)
        {
            MessageBox.Prompt(L10N.Localize("删除好友成功"), 3.0f);
        }
    }

    /// <summary>
    /// Removes the first entry with the notify's uid, if there is one. Both events fire even when
    /// no entry matched.
    /// </summary>
    static void OnDeleteFreindInfoNotify(DeleteFreindInfoNotify notify)
    {
        var clientdData = DataPool.Instance.FriendDataList().Find((info => info.uid == notify.uid));
        if (clientdData != null)
        {
            DataPool.Instance.FriendDataList().Remove(clientdData);
        }

        if (deleteFreindInfoNotifyEvent != null)
            deleteFreindInfoNotifyEvent(notify);

        if (updateFriendList != null)
            updateFriendList();
    }

    /// <summary>
    /// Updates the online flag of the matching friend, then re-sorts the whole list and signals
    /// updateFriendList, even when no uid matched.
    /// </summary>
    static void OnlineSyncNotify(OnlineSyncNotify notify)
    {
        var clientdData = DataPool.Instance.FriendDataList().Find((info => info.uid == notify.uid));
        if (clientdData != null)
        {
            clientdData.online = notify.online;
        }

        DataPool.Instance.FriendDataList().Sort();

        if (updateFriendList != null)
            updateFriendList();
    }

    /// <summary>
    /// Patches one attribute of the friend with the given uid: equips for F_EQUIP, valueStr for the
    /// name, and the int value for room id, VIP level, season score and photo. Unknown uids and
    /// types without a case change nothing, but updateFriendList is still raised.
    /// </summary>
    static void OnFriendAttriChangeNotify(FriendAttriChangeNotify notify)
    {
        var clientdData = DataPool.Instance.FriendDataList().Find((info => info.uid == notify.uid));
        if (clientdData != null)
        {
            switch (notify.type)
            {
                case FriendAttribType.F_EQUIP:
                    clientdData.equips = notify.equips;
                    break;
                case FriendAttribType.F_ROOM_ID:
                    clientdData.roomId = notify.value;
                    break;
                case FriendAttribType.F_VIPLEVEL:
                    clientdData.vipLevel = notify.value;
                    break;
                case FriendAttribType.F_SEASON_S:
                    clientdData.seasonScore = notify.value;
                    break;
                case FriendAttribType.F_NAME:
                    clientdData.name = notify.valueStr;
                    break;
                case FriendAttribType.F_PHOTO:
                    clientdData.photoSize = notify.value;
                    break;
            }
        }

        if (updateFriendList != null)
            updateFriendList();
    }

    public static void InviteFriendToRoomRequst(int uid)
    {
        InviteFriendToRoomRequst request = new InviteFriendToRoomRequst();
        request.uid = uid;
        networkLayer.Send(CommandID.INVITE_FRIEND_TO_ROOM_REQUST, request);
    }

    public static Action<InviteFriendToRoomAnswer> inviteFriendToRoomAnswerEvent;

    static void OnInviteFriendToRoomAnswer(InviteFriendToRoomAnswer answer)
    {
        if (inviteFriendToRoomAnswerEvent != null)
            inviteFriendToRoomAnswerEvent(answer);
    }

    public static Action<InviteFriendToRoomNotify> inviteFriendToRoomNotifyEvent;

    static void OnInviteFriendToRoomNotify(InviteFriendToRoomNotify notify)
    {
        if (inviteFriendToRoomNotifyEvent != null)
            inviteFriendToRoomNotifyEvent(notify);
    }

    /// <summary>
    /// Sends the code as typed. This call names PLAYER_EXCHANGE_GIFT_BAG_ANSWER as the reply and
    /// passes 30f, the largest such value in this class.
    /// </summary>
    public static void PlayerExchangeGiftBagRequst(string code)
    {
        PlayerExchangeGiftBagRequst request = new PlayerExchangeGiftBagRequst();
        request.code = code;
        networkLayer.Send(CommandID.PLAYER_EXCHANGE_GIFT_BAG_REQUST, request,
            (int) CommandID.PLAYER_EXCHANGE_GIFT_BAG_ANSWER, 30f);
    }

    public static event Action<PlayerExchangeGiftBagAnswer> playerExchangeGiftBagAnswerEvent;

    /// <summary>
    /// States 1001 to 1006 each map to a localized error prompt; any other state shows nothing
    /// here.
    /// </summary>
    static void OnPlayerExchangeGiftBagAnswer(PlayerExchangeGiftBagAnswer answer)
    {
        if (answer.state == 1001)
        {
            MessageBox.Prompt(L10N.Localize("参数错误"), 3.0f);
        }
        else if (answer.state == 1002)
        {
            MessageBox.Prompt(L10N.Localize("无效礼包码"), 3.0f);
        }
        else if (answer.state == 1003)
        {
            MessageBox.Prompt(L10N.Localize("系统错误"), 3.0f);
        }
        else if (answer.state == 1004)
        {
            MessageBox.Prompt(L10N.Localize("签名验证失败"), 3.0f);
        }
        else if (answer.state == 1005)
        {
            MessageBox.Prompt(L10N.Localize("过期"), 3.0f);
        }
        else if (answer.state == 1006)
        {
            MessageBox.Prompt(L10N.Localize("已经使用过"), 3.0f);
        }
    }

    public static void VipKickingPlayerRequest(int kickUid)
    {
        VipKickingPlayerRequest request = new VipKickingPlayerRequest();
        request.kickUid = kickUid;
        networkLayer.Send(CommandID.VIP_KICKING_PLAYER_REQUEST, request);
    }

    public static Action<VipKickingPlayerAnswer> vipKickingPlayerAnswerEvent;

    /// <summary>
    /// States 1 to 4 and 100 show prompts. Other states, success included, show nothing, and the
    /// event fires for every state.
    /// </summary>
    static void OnVipKickingPlayerAnswer(VipKickingPlayerAnswer answer)
    {
        if (answer.state == 1)
        {
            MessageBox.Prompt(L10N.Localize("您的vip等级不够"), 3.0f);
        }
        else if (answer.state == 2)
        {
            MessageBox.Prompt(L10N.Localize("该玩家已不在此房间"), 3.0f);
        }
        else if (answer.state == 3)
        {
            MessageBox.Prompt(L10N.Localize("游戏已开始，禁止踢人"), 3.0f);
        }
        else if (answer.state == 4)
        {
            MessageBox.Prompt(L10N.Localize("不在座位上"), 3.0f);
        }
        else if (answer.state == 100)
        {
            MessageBox.Prompt(L10N.Localize("系统异常"), 3f);
        }

        if (vipKickingPlayerAnswerEvent != null)
            vipKickingPlayerAnswerEvent(answer);
    }

    public static Action<VipKickingPlayerNotify> VipKickingPlayerNotifyEvent;

    /// <summary>
    /// Compares kickedName with the local player's name to choose how the kick is shown: the kicked
    /// player gets a modal dialog naming the kicker, and everyone else gets a 3-second Prompt3 with
    /// both names. The event fires in both cases. localPlayer must already be set.
    /// </summary>
    static void OnVipKickingPlayerNotify(VipKickingPlayerNotify notify)
    {
        if (notify.kickedName.Equals(DataPool.Instance.localPlayer.name))
        {
            MessageBox.MsgBox(string.Format(L10N.Localize("你已被{0}踢出房间"), notify.kickName));
        }
        else
        {
            MessageBox.Prompt3(string.Format(L10N.Localize("{0}把{1}踢出了房间"), notify.kickName, notify.kickedName),3.0f);
        }

        if (VipKickingPlayerNotifyEvent != null)
            VipKickingPlayerNotifyEvent(notify);
    }

    public static void GetMailListRequest()
    {
        GetMailListRequest request = new GetMailListRequest();
        networkLayer.Send(CommandID.GET_MAIL_LIST_REQUEST, request);
    }

    public static Action<GetMailListAnswer> getMailListAnswerEvent;

    static void OnGetMailListAnswer(GetMailListAnswer answer)
    {
        if (getMailListAnswerEvent != null)
            getMailListAnswerEvent(answer);
    }

    public static void ReadMailRequest(string mailID)
    {
        ReadMailRequest request = new ReadMailRequest();
        request.mailId = mailID;
        networkLayer.Send(CommandID.READ_MAIL_REQUEST, request);
    }

    public static Action<ReadMailAnswer> readMailAnswerEvent;

    static void OnReadMailAnswer(ReadMailAnswer answer)
    {
        if (readMailAnswerEvent != null)
            readMailAnswerEvent(answer);
    }

    public static void GetMailItemRequest(string mailId)
    {
        GetMailItemRequest request = new GetMailItemRequest();
        request.mailId = mailId;
        networkLayer.Send(CommandID.GET_MAIL_ITEM_REQUEST, request);
    }

    public static Action<GetMailItemAnswer> getMailItemAnswerEvent;

    static void OnGetMailItemAnswer(GetMailItemAnswer answer)
    {
        if (getMailItemAnswerEvent != null)
            getMailItemAnswerEvent(answer);
    }

    /// <summary>
    /// All ids go in one request; an empty list sends a request with no ids.
    /// </summary>
    public static void DeleteMailRequest(List<string> mailIds)
    {
        DeleteMailRequest request = new DeleteMailRequest();
        request.mailId.AddRange(mailIds);
        networkLayer.Send(CommandID.DELETE_MAIL_REQUEST, request);
    }

    public static Action<DeleteMailAnswer> deleteMailAnswerEvent;

    static void OnDeleteMailAnswer(DeleteMailAnswer answer)
    {
        if (deleteMailAnswerEvent != null)
            deleteMailAnswerEvent(answer);
    }

    /// <summary>
    /// Marquee entries are handed to DataPool's marquee manager, and no event is raised.
    /// </summary>
    static void OnMarqueeInfoNotify(MarqueeInfoNotify notify)
    {
        DataPool.Instance.GetInstanceMarqueeManager().AddMarqueeInfo(notify);
    }

    public static void PlayerCheckFinishPayRequest()
    {
        PlayerCheckFinishPayRequest request = new PlayerCheckFinishPayRequest();
        networkLayer.Send(CommandID.PLAYER_CHECK_FINISH_PAY_REQUEST, request);
    }

    public static Action<NewMsgTypeCountNotify> newMsgTypeCountNotifyEvent;

    /// <summary>
    /// Keeps only the latest notify per message type: it replaces the earlier entry in
    /// newMsgTypeCountNotifyDic before listeners run.
    /// </summary>
    static void OnNewMsgTypeCountNotify(NewMsgTypeCountNotify notify)
    {
        DataPool.Instance.newMsgTypeCountNotifyDic[notify.type] = notify;
        if (newMsgTypeCountNotifyEvent != null)
            newMsgTypeCountNotifyEvent(notify);
    }

    /// <summary>
    /// id, type and page are sent unchanged; this class keeps no paging state.
    /// </summary>
    public static void GetRankByPageRequest(string id, int type, int page)
    {
        GetRankByPageRequest request = new GetRankByPageRequest();
        request.id = id;
        request.type = type;
        request.page = page;
        networkLayer.Send(CommandID.GET_RANK_BY_PAGE_REQUEST, request);
    }

    public static Action<GetRankByPageAnswer> getRankByPageAnswerEvent;

    static void OnGetRankByPageAnswer(GetRankByPageAnswer answer)
    {
        if (getRankByPageAnswerEvent != null)
            getRankByPageAnswerEvent(answer);
    }

    /// <summary>
    /// Replaces gameRondaData wholesale with the notify's data, and nothing is raised.
    /// </summary>
    static void OnPlayerGameRondaDataNotify(PlayerGameRondaDataNotify notify)
    {
        DataPool.Instance.gameRondaData = notify.data;
    }

    public static Action<PlayerFinishTaskNotify> playerFinishTaskNotifyEvent;

    /// <summary>
    /// Replaces FinishedQuests with the server's full list of task ids rather than adding to the
    /// existing list.
    /// </summary>
    static void OnPlayerFinishTaskNotify(PlayerFinishTaskNotify notify)
    {
        DataPool.Instance.QuestMgr.FinishedQuests = notify.taskIds;
        if (playerFinishTaskNotifyEvent != null)
            playerFinishTaskNotifyEvent(notify);
    }

    public static void PlayerFinishTaskRequst(int taskId)
    {
        PlayerFinishTaskRequst request = new PlayerFinishTaskRequst();
        request.taskId = taskId;
        networkLayer.Send(CommandID.PLAYER_FINISH_TASK_REQUST, request);
    }

    public static Action<PlayerFinishTaskAnswer> playerFinishTaskAnswerEvent;

    /// <summary>
    /// On success the quest manager learns which task finished before listeners run. A failure is
    /// only logged, and the event is not raised.
    /// </summary>
    static void OnPlayerFinishTaskAnswer(PlayerFinishTaskAnswer answer)
    {
        if (answer.isSuccess)
        {
            DataPool.Instance.QuestMgr.OnQuestFinished(answer.finishId);
            if (playerFinishTaskAnswerEvent != null)
                playerFinishTaskAnswerEvent(answer);
        }
        else
            PriteNor.Debugger.Log("完成任务失败");
    }

    /// <summary>
    /// Consignee, phone and address are attached only when all three are non-empty; otherwise only
    /// taskId is sent. phone goes through long.Parse, so text that is not a valid number throws
    /// FormatException before anything is sent.
    /// </summary>
    public static void PlayerGetCompetitionAwardRequst(int taskId, int moldType, string name = "", string phone = "",
        string address = "")
    {
        PlayerGetCompetitionAwardRequst request = new PlayerGetCompetitionAwardRequst();
        request.taskId = taskId;

        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(phone) && !string.IsNullOrEmpty(address))
        {
            request.consignee = name;
            request.phoneNum = long.Parse(phone);
            request.address = address;
        }

        networkLayer.Send(CommandID.PLAYER_GET_COMPETITION_AWARD_REQUST, request);
    }

    public static Action<PlayerGetCompetitionAwardAnswer> playerGetCompetitionAwardAnswerEvent;

    /// <summary>
    /// Mirrors OnPlayerFinishTaskAnswer using taskId, but a failure shows a prompt instead of a log
    /// line.
    /// </summary>
    static void OnPlayerGetCompetitionAwardAnswer(PlayerGetCompetitionAwardAnswer answer)
    {
        if (answer.isSuccess)
        {
            DataPool.Instance.QuestMgr.OnQuestFinished(answer.taskId);
            if (playerGetCompetitionAwardAnswerEvent != null)
                playerGetCompetitionAwardAnswerEvent(answer);
        }
        else
            MessageBox.Prompt(L10N.Localize("领取失败"), 3.0f);
    }

    public static void PlayerSendAllServerMsgRequest(string msg)
    {
        PlayerSendAllServerMsgRequest request = new PlayerSendAllServerMsgRequest();
        request.msg = msg;
        networkLayer.Send(CommandID.PLAYER_SEND_ALL_SERVER_MSG_REQUEST, request);
    }

    public static Action<PlayerSendAllServerMsgAnswer> playerSendAllServerMsgAnswerEvent;

    static void OnPlayerSendAllServerMsgAnswer(PlayerSendAllServerMsgAnswer answer)
    {
        if (playerSendAllServerMsgAnswerEvent != null)
            playerSendAllServerMsgAnswerEvent(answer);
    }

    /// <summary>
    /// Server-wide messages go to the bullet-screen manager. The sender's own confirmation arrives
    /// separately through playerSendAllServerMsgAnswerEvent.
    /// </summary>
    static void OnPlayerSendAllServerMsgNotify(PlayerSendAllServerMsgNotify notify)
    {
        DataPool.Instance.GetInstanceBulletScreenManager().AddAllServerMsg(notify);
    }

    public static void PlayerClientOperateRequst(int operateType)
    {
        PlayerClientOperateRequst request = new PlayerClientOperateRequst();
        request.operateType = operateType;
        networkLayer.Send(CommandID.PLAYER_CLIENT_OPERATE_REQUST, request);
    }

    //请求绑定第三方账号
    public static void PlayerboundAcountRequst(string boundParm, BoundAcountType type)
    {
        // boundParm and the BoundAcountType value go into the request unchanged. The reply reaches
        // PlayerboundAcountAnswerEvent.
        PlayerboundAcountRequst request = new PlayerboundAcountRequst();
        request.boundParm = boundParm;
        request.type = type;
        networkLayer.Send(CommandID.PLAYER_BOUND_ACOUNT_REQUST, request);
    }

    public static Action<PlayerboundAcountAnswer> PlayerboundAcountAnswerEvent;

    static void OnPlayerboundAcountAnswer(PlayerboundAcountAnswer answer)
    {
        if (PlayerboundAcountAnswerEvent != null)
            PlayerboundAcountAnswerEvent(answer);
    }

    /// <summary>
    /// The single queue panel shared by successive enter-world answers. OnEnterWorldResponse
    /// creates it lazily and destroys it once waiting ends; this field keeps the destroyed
    /// reference, which Unity then compares as null.
    /// </summary>
    public static GameObject waitingPanel;
}
