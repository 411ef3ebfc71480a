// Jobs J29-J33, J38, J42, J44-J46 from the start to the lobby, against the server stand-in with each job's rules.
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GameServer;
using protocol.v2;
using UnityEngine;
using Xunit;
using static GameHarness;

[Collection("Engine")]
public class LobbyServiceJobTests
{
    // The lobby rules plus "game" rules (each ",{...}") and "web" rules.
    static string Rules(string game = "", string web = "") => "{\"game\":[" + GameHarness.LobbyGame + game + "],\"web\":[" + web + "]}";
    // A request command answered by one frame.
    static string On(string cmd, string req, string reply, string type, string body) => "," + R(cmd + " " + req, reply, type, body);

    /// <summary>
    /// Answers every settings save with success. Tests that read ClientSettingSaveRequest frames
    /// add this rule so the client's save gets an answer.
    /// </summary>
    static readonly string Save = On("CLIENT_SETTING_SAVE_REQUEST", "ClientSettingSaveRequest", "CLIENT_SETTING_SAVE_ANSWER", "ClientSettingSaveAnswer", """{"isSuccess":true}""");

    /// <summary>
    /// Maps the command name to its number, then keeps only the received frames with that number,
    /// in arrival order, and casts each message to T. If T does not match the message type, the
    /// cast throws.
    /// </summary>
    static T[] Sent<T>(GameHarness h, string cmd)
    {
        int c = StandIn.ParseCommand(cmd);
        // Filtering and ToArray both run under the lock, so the caller gets a snapshot that frames
        // arriving later do not change.
        lock (h.Server.Received) return h.Server.Received.Where(f => f.Command == c).Select(f => (T)f.Message).ToArray();
    }

    // Taps the part `sub` (or the row itself) of row i of the list at `grid`; rows have one name, so no path picks one.
    // Row n of a list (copies of its item template).
    static string Row(string grid, int n) => grid + "/item(Clone)[" + n + "]";

    [Fact]
    public void J29_SettingsTogglesAreSavedOnceWhenChanged()
    {
        using var h = InLobby(Rules(Save));
        h.Tap("Comp_BottonUI/Btn_setting");
        h.WaitFor("SettingUI/Comp_botton/Lbl_qq");
        Assert.Equal("10000", h.Text("SettingUI/Comp_botton/Lbl_qq"));
        // All four icons are present at first, so every setting starts switched on.
        Assert.True(h.Has("Img_gameInvite") && h.Has("Img_applyFriend") && h.Has("Img_backgroundMusic") && h.Has("/M_M5"));
        h.Tap("SettingUI/Comp_topUI/Comp_backgroundMusic");
        See(h, "取消了大厅的背景音乐，但不会影响正常游戏");
        // The tip is checked first; the short step then gives the screen time to drop the music
        // icon and /M_M5.
        h.Step(0.1f);
        Assert.False(h.Has("/M_M5") || h.Has("Img_backgroundMusic"));
        h.Tap("SettingUI/Comp_topUI/Comp_gameInvite");
        See(h, "取消了游戏邀请通知，将不会再收到游戏邀请");
        h.Tap("SettingUI/Comp_topUI/Comp_applyFriend");
        See(h, "取消了好友申请通知，将不会再收到好友申请消息");
        // A second tap turns friend requests back on, so only music and invites stay off.
        h.Tap("SettingUI/Comp_topUI/Comp_applyFriend");
        Assert.True(h.Has("Img_applyFriend"));
        h.Tap("SettingUI/Comp_backgroundUi/Btn_back");
        // Nothing is saved while the screen is open; leaving it sends one save, which is awaited
        // for up to 5 seconds.
        h.StepUntil(() => Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST").Length == 1, 5);
        var saved = SimpleJSON.JSON.Parse(Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST")[0].clientSetting);
        // Worked example: music off gives 0, invites off gives 0, friend requests (toggled twice)
        // give 1. openAnswerQuestionUI, which this test never touches, is saved as 2.
        Assert.Equal((0, 0, 1, 2), (saved["settingBackgroundMusic"].AsInt, saved["settingInviteGame"].AsInt, saved["settingApplyFriend"].AsInt, saved["openAnswerQuestionUI"].AsInt));
        // Reopened: the screen shows the saved state; a toggle flipped twice sends nothing.
        h.Tap("Comp_BottonUI/Btn_setting");
        h.WaitFor("SettingUI/Comp_botton/Lbl_qq");
        // The reopened screen has no invite icon because the saved value was 0.
        Assert.False(h.Has("Img_gameInvite"));
        h.Tap("SettingUI/Comp_topUI/Comp_gameInvite");
        h.Tap("SettingUI/Comp_topUI/Comp_gameInvite");
        h.Tap("SettingUI/Comp_backgroundUi/Btn_back");
        h.Step(0.5f);
        // After two taps the state equals the saved one. Leaving still leaves exactly one save
        // request, so a save is sent only when something changed.
        Assert.Single(Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST"));
    }

    [Fact]
    public void J30_FeedbackIsPostedSignedAndItsAnswerShown()
    {
        // The web rule answers posts to /issue with body "0", which the client treats as success.
        using var h = InLobby(Rules(web: """{"path":"/issue","body":"0"}"""));
        h.Tap("Comp_BottonUI/Btn_setting");
        h.WaitFor("SettingUI/Comp_botton/Btn_submit");
        h.Tap("SettingUI/Comp_botton/Btn_submit");
        // Submitting an empty message only shows the tip. The later Single check proves that no
        // post went out.
        See(h, "消息不能为空");
        h.Type("InputField_feedbackInfo", "房间卡住了");
        h.Tap("SettingUI/Comp_botton/Btn_submit");
        See(h, "问题已提交");
        // Single also requires that exactly one feedback post reached /issue.
        var body = SimpleJSON.JSON.Parse(h.Server.Posts.Single(p => p.Path == "/issue").Body);
        Assert.Equal(("1", "tester", "房间卡住了"), (body["data"]["uid"].Value, body["data"]["name"].Value, body["data"]["issue"].Value));
        // Expected sign: the data fields as name=value pairs in key order (issue, name, uid),
        // followed by a fixed suffix, hashed with MD5. ToHexString gives uppercase, so the result
        // is lowered to match.
        string sign = System.Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("issue=房间卡住了name=testeruid=1key"))).ToLower();
        Assert.Equal(sign, body["sign"].Value);
        // After a successful submit the input field is cleared.
        Assert.Contains("InputField_feedbackInfo [input \"\"]", h.Screen);
        // Rules can be replaced mid-test. Body "1" makes the same submit end in the failure tip.
        h.Server.Rules = GameServer.Rules.Parse(Rules(web: """{"path":"/issue","body":"1"}"""));
        h.Type("InputField_feedbackInfo", "second");
        h.Tap("SettingUI/Comp_botton/Btn_submit");
        See(h, "提交失败");
    }

    [Fact]
    public void J31_GiftCodeShowsEachAnswerStateAndTheGain()
    {
        // The gift code panel shows only where guest login is closed (remote config entry for 1.0.0).
        const string noGuest = """{"path":"/GameConfigAndroid/GameConfig.txt","body":{"1.0.0":{"openGuestLogin":false}}}""";
        using var h = InLobby(Rules(web: noGuest));
        h.Tap("Comp_BottonUI/Btn_setting");
        h.WaitFor("SettingUI/Comp_middle/Btn_getGift");
        h.Tap("Btn_getGift");
        See(h, "礼包码不能为空");
        string[] states = { "参数错误", "无效礼包码", "系统错误", "签名验证失败", "过期", "已经使用过" };
        // Each round answers with state 1001+i. For example, i=0 sends 1001 and expects the first
        // text, and i=5 sends 1006 and expects the last. Rules() rebuilds the whole set, so
        // noGuest is passed again each round to keep the gift panel shown.
        for (int i = 0; i < states.Length; i++)
        {
            h.Server.Rules = GameServer.Rules.Parse(Rules(On("PLAYER_EXCHANGE_GIFT_BAG_REQUST", "PlayerExchangeGiftBagRequst", "PLAYER_EXCHANGE_GIFT_BAG_ANSWER",
                "PlayerExchangeGiftBagAnswer", "{\"state\":" + (1001 + i) + "}"), noGuest));
            h.Type("InputField_giftCode", "CODE" + i);
            h.Tap("Btn_getGift");
            See(h, states[i]);
            // The code field is cleared after every answer, errors included.
            Assert.Contains("InputField_giftCode [input \"\"]", h.Screen);
        }
        // Index 5 holds "CODE5", so each try sent the code typed in it. This also proves the empty
        // try sent no request; otherwise index 5 would be "CODE4".
        Assert.Equal("CODE5", Sent<PlayerExchangeGiftBagRequst>(h, "PLAYER_EXCHANGE_GIFT_BAG_REQUST")[5].code);
        h.Server.Rules = GameServer.Rules.Parse(Rules(On("PLAYER_EXCHANGE_GIFT_BAG_REQUST", "PlayerExchangeGiftBagRequst", "SHOW_GAIN_NOTIFY", "ShowGainNotify",
            """{"type":0,"item":[{"code":"rename_card","count":2},{"code":"trumpet","count":5}]}"""), noGuest));
        h.Type("InputField_giftCode", "GOOD");
        h.Tap("Btn_getGift");
        h.WaitFor("ShowItemUI/listview/grid");
        // rename_card is shown by its display name, and trumpet's count of 5 appears as a coloured
        // "x5".
        Assert.Contains("Lbl_name \"改名卡\"", h.Screen);
        Assert.Contains("Lbl_time \"<color=#fec017ff>x5</color>\"", h.Screen);
    }

    [Fact]
    public void J42_DeliveryAddressIsCheckedThenSavedToClientSettings()
    {
        using var h = InLobby(Rules(Save));
        h.Tap("Comp_BottonUI/Btn_setting");
        h.WaitFor("SettingUI/Comp_site/Btn_site");
        h.Tap("Btn_site");
        h.WaitFor("ReceiverAddressUI/Btn_saveAndSubmit/Lbl_text");
        Assert.Equal("保存", h.Text("ReceiverAddressUI/Btn_saveAndSubmit/Lbl_text"));
        (string field, string text, string missing)[] form = { ("InputField_name", "张三", "收件人姓名不能为空"),
            ("InputField_phone", "13800000000", "电话不能为空"), ("InputField_area", "浙江杭州", "地区不能为空"), ("InputField_detailAddress", "西湖路1号", "详细地址不能为空") };
        // Each pass taps save while the next field is still empty, expects that field's tip, then
        // fills it. The order is name, phone, area, detail. After four passes every field is
        // filled.
        foreach (var f in form)
        {
            h.Tap("Btn_saveAndSubmit");
            See(h, f.missing);
            h.Type(f.field, f.text);
        }
        // The fifth tap passes all checks, saves and closes the panel.
        h.Tap("Btn_saveAndSubmit");
        See(h, "保存成功");
        Assert.False(h.Has("ReceiverAddressUI"));
        h.StepUntil(() => Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST").Length == 1, 5);
        var saved = SimpleJSON.JSON.Parse(Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST")[0].clientSetting);
        // The address is saved inside the client settings save, under these four keys exactly as
        // spelled.
        Assert.Equal(("张三", "13800000000", "浙江杭州", "西湖路1号"), (saved["receiverAddressName"].Value, saved["receiverAddressPhone"].Value,
            saved["receiverAddressArea"].Value, saved["ReceiverAddressDetailAddress"].Value));
        h.Tap("Btn_site");
        h.WaitFor("ReceiverAddressUI/Btn_saveAndSubmit");
        // Reopening the panel refills the fields from the saved settings.
        Assert.Contains("InputField_area [input \"浙江杭州\"]", h.Screen);
    }

    [Fact]
    public void J44_PushesShowMarqueeRewardsWalletAndAlerts()
    {
        using var h = InLobby(Rules());
        h.Server.Push("MARQUEE_INFO_NOTIFY", "MarqueeInfoNotify", """{"marquee":"今晚八点维护","level":1}""");
        // The marquee text appears with a system-message prefix. The test waits up to 5 seconds
        // for it.
        h.StepUntil(() => h.Has("Comp_systemMsg/Lbl_systemMsg") && h.Text("Comp_systemMsg/Lbl_systemMsg") == "系统消息：今晚八点维护", 5);
        // A gain with a code "HYD_1" shows nothing.
        h.Server.Push("SHOW_GAIN_NOTIFY", "ShowGainNotify", """{"type":0,"item":[{"code":"HYD_1","count":1},{"code":"gold","count":5}]}""");
        h.Step(0.5f);
        Assert.False(h.Has("ShowItemUI"));
        // A buy reward: dress items by days, the store's buy text, and the item's hint after Btn_sure.
        h.Server.Push("SHOW_GAIN_NOTIFY", "ShowGainNotify", """{"type":1,"extStr":"money_60","item":[{"code":"hair_f_1","day":7},{"code":"face_f","day":0},{"code":"phone","count":1}]}""");
        h.WaitFor("ShowItemUI/listview/grid");
        string screen = h.Screen;
        // An item with day 7 shows "7天", and one with day 0 shows as permanent.
        Assert.Contains("\"<color=#fec017ff>7天</color>\"", screen);
        Assert.Contains("\"<color=#fec017ff>永久</color>\"", screen);
        // The buy text carries the amount taken from extStr "money_60".
        Assert.Contains("Lbl_des \"获得60金水\"", screen);
        h.Tap("ShowItemUI/.../Btn_sure");
        See(h, "实物奖励请到个人信息领取");
        // The wallet item alone opens the red wallet with its amount in yuan.
        h.Server.Push("SHOW_GAIN_NOTIFY", "ShowGainNotify", """{"type":0,"item":[{"code":"wallet","count":1234}]}""");
        // Worked example: count 1234 is shown as ¥12.34, that is, divided by 100 with two
        // decimals.
        h.StepUntil(() => h.Has("RedWalletUI/Comp_wallet/Lbl_money") && h.Text("RedWalletUI/Comp_wallet/Lbl_money") == "¥12.34", 5);
        // The leave word may be any part of that blessing phrase.
        Assert.Equal("恭喜发财大吉大利".Contains(h.Text("RedWalletUI/Comp_wallet/Lbl_leaveWord")), true);
        h.Tap("RedWalletUI/Comp_wallet/Btn_share");
        h.Step(0.1f);
        // Sharing the wallet logs the Android share call with arguments (2, 0).
        Assert.Contains("android currentActivity.ShareWechat(2, 0)", h.Log.ToString());
        // A wallet gain opens only the red wallet, not the item list.
        Assert.False(h.Has("ShowItemUI"));
        h.Server.Push("ALERT_NOTIFY", "AlertNotify", """{"alertId":"NEED_GOLD"}""");
        // The alert id itself is shown as the text.
        See(h, "NEED_GOLD");
    }

    [Fact]
    public void J46_KtPlayOpensTheCommunityAndLiveIsNotOpen()
    {
        using var h = InLobby(Rules());
        h.Tap("Btn_KtPlayer");
        h.Step(0.1f);
        // The community button logs a KTPlay.Show call.
        Assert.Contains("KTPlay.Show", h.Log.ToString());
        h.Tap("Btn_live");
        // The live button only shows the not-open tip.
        See(h, "暂未开放");
    }

    [Fact]
    public void J33_MailListReadTakeAndDelete()
    {
        // Two list answers add up to size 2: a notice without items (oldest) and a mail with gold and wallet.
        const string list = """
            ,{"command":"GET_MAIL_LIST_REQUEST","replies":[
             {"command":"GET_MAIL_LIST_ANSWER","type":"GetMailListAnswer","body":{"size":2,"mials":[{"head":{"id":"m2","receiptTime":86400},
               "content":{"theme":"赛季奖励","content":"恭喜","sender":"系统","item":[{"code":"gold","count":100},{"code":"wallet","count":250}]}}]}},
             {"command":"GET_MAIL_LIST_ANSWER","type":"GetMailListAnswer","body":{"size":2,"mials":[{"head":{"id":"m1","receiptTime":0},
               "content":{"theme":"公告","content":"欢迎","sender":"客服","item":[]}}]}}]}
            """;
        // The read answer names m1 and the take answer names m2 with success. The delete answer
        // returns both ids.
        using var h = InLobby(Rules(list + On("READ_MAIL_REQUEST", "ReadMailRequest", "READ_MAIL_ANSWER", "ReadMailAnswer", """{"mailId":"m1"}""")
            + On("GET_MAIL_ITEM_REQUEST", "GetMailItemRequest", "GET_MAIL_ITEM_ANSWER", "GetMailItemAnswer", """{"mailId":"m2","isSuccess":true}""")
            + On("DELETE_MAIL_REQUEST", "DeleteMailRequest", "DELETE_MAIL_ANSWER", "DeleteMailAnswer", """{"mailId":["m2","m1"]}""")));
        const string grid = "MailUI/ListView/grid";
        // There is no red point on the mail button until the unread count notice arrives.
        Assert.False(h.Has("Btn_mail/Img_redPoint"));
        h.Server.Push("NEW_MSG_TYPE_COUNT_NOTIFY", "NewMsgTypeCountNotify", """{"type":"NOT_READ_MAIL","count":2}""");
        h.WaitFor("Btn_mail/Img_redPoint", 5);
        h.Tap("Comp_BottonUI/Btn_mail");
        // The list counts as loaded once the second mail's theme appears.
        h.StepUntil(() => h.Screen.Contains("Lbl_theme \"赛季奖励\""), 5);
        Assert.False(h.Has("MailUI/Lbl_noMail"));
        // Before anything is read, the notice m1 is row 1. Row 2 is m2, whose receiptTime of 86400
        // seconds (one day) shows as the second day of 1970.
        Assert.Equal("公告", h.Text(Row(grid, 1) + "/Lbl_theme"));
        Assert.Equal("1970年01月02日", h.Text(Row(grid, 2) + "/Lbl_receiptTime"));
        h.Tap(Row(grid, 1));
        h.WaitFor("MailItemUI/Lbl_theme");
        // m1's receiptTime of 0 shows as the first day of 1970.
        Assert.Equal(("公告", "欢迎", "1970年01月01日"), (h.Text("MailItemUI/Lbl_theme"), h.Text("MailItemUI/.../Lbl_content"), h.Text("MailItemUI/Lbl_receiptTime")));
        // A mail without items has no receive button.
        Assert.False(h.Has("MailItemUI/Comp_buttonGrid/Btn_receive"));
        // Opening a mail sends one read request.
        h.StepUntil(() => Sent<ReadMailRequest>(h, "READ_MAIL_REQUEST").Length == 1, 5);
        h.Tap("MailItemUI/Comp_buttonGrid/Btn_back");
        // The read notice sorts below the unread mail.
        h.StepUntil(() => h.Text(Row(grid, 1) + "/Lbl_theme") == "赛季奖励", 5);
        h.Tap(Row(grid, 1));
        h.WaitFor("MailItemUI/Comp_buttonGrid/Btn_receive");
        // The wallet count of 250 is shown as "x2.50", that is, divided by 100.
        Assert.Contains("Lbl_num \"x2.50\"", h.Screen);
        h.Tap("MailItemUI/Comp_buttonGrid/Btn_receive");
        // After a successful take, the receive button is replaced by the already-received one.
        h.WaitFor("MailItemUI/Comp_buttonGrid/Btn_alreadyReceived", 5);
        Assert.False(h.Has("MailItemUI/Comp_buttonGrid/Btn_receive"));
        h.Tap("MailItemUI/Comp_buttonGrid/Btn_back");
        h.Tap("MailUI/Comp_topUI/Btn_delete");
        See(h, "是否确定删掉已领取以及已查阅的邮件");
        h.Tap("MessageBox(Clone)/Comp_Btn/OkButton");
        h.WaitFor("MailUI/Lbl_noMail", 5);
        // Deleting sends every received or read mail in one request, m1 before m2.
        Assert.Equal(new[] { "m1", "m2" }, Sent<DeleteMailRequest>(h, "DELETE_MAIL_REQUEST").Single().mailId);
        // An empty mailbox shows its tip and greys the delete button, which then does nothing.
        h.Tap("MailUI/Comp_topUI/Btn_back");
        h.WaitFor("Comp_BottonUI/Btn_mail", 5);
        // This rule set drops all the mail rules above and answers the list with size 0.
        h.Server.Rules = GameServer.Rules.Parse(Rules(On("GET_MAIL_LIST_REQUEST", "GetMailListRequest", "GET_MAIL_LIST_ANSWER", "GetMailListAnswer", """{"size":0}""")));
        h.Tap("Comp_BottonUI/Btn_mail");
        // The count of 2 includes the first visit's list request, so this waits for the second
        // request.
        h.StepUntil(() => Sent<GetMailListRequest>(h, "GET_MAIL_LIST_REQUEST").Length == 2, 5);
        h.Step(0.2f);
        Assert.True(h.Has("MailUI/Lbl_noMail"));
        h.Tap("MailUI/Comp_topUI/Btn_delete");
        h.Step(0.2f);
        // With an empty box, the delete button opens no confirmation.
        Assert.False(h.Has("MessageBox(Clone)"));
    }

    /// <summary>
    /// The detail report for r2. tester sits at seat 1 and is not among winPlayers, so the replay
    /// shows a defeat.
    /// </summary>
    const string Report = """
        {"info":{"id":"r2","win":1,"winPlayers":[2],"player":[{"uid":2,"num":2,"name":"阿狼","job":1},{"uid":1,"num":1,"name":"tester","job":3}],
         "point":[{"progressType":-101,"day":1},{"progressType":3,"execType":3,"exec":[{"key":2,"value":2}]},{"progressType":5,"execType":5,"exec":[{"key":2,"value":1}]}]}}
        """;

    [Fact]
    public void J32_HistoryListsNewestFirstAndReplaysOneGame()
    {
        const string list = """
            {"baseInfo":[{"id":"r1","name":"六人局","win":true,"jobs":[1,6],"roomType":6,"time":100},
             {"id":"r2","name":"排位","win":false,"jobs":[1],"roomType":9,"time":200,"moldType":"RANK"}]}
            """;
        // The list answer gives r1 the time 100 and r2 the time 200, with r2 ranked.
        using var h = InLobby(Rules(On("GET_REPORT_LIST_REQUEST", "GetReportListRequest", "GET_REPORT_LIST_ANSWER", "GetReportListAnswer", list)
            + On("GET_DETAIL_REPORT_REQUEST", "GetDetailReportRequest", "GET_DETAIL_REPORT_ANSWER", "GetDetailReportAnswer", Report)));
        h.Tap("Comp_topUI/Btn_person");
        h.WaitFor("PersionalInfoUI/.../Btn_historyRecord");
        h.Tap("PersionalInfoUI/.../Btn_historyRecord");
        const string grid = "HistoricalRecordUI/ListView/grid";
        // The list is ready once its second row exists.
        h.StepUntil(() => h.Has(Row(grid, 2)), 5);
        // r2, the newer game, comes first. It shows the ranked and defeat images and no room name.
        Assert.True(h.Has(Row(grid, 1) + "/Img_qualifying") && h.Has(Row(grid, 1) + "/Img_defeat"));
        Assert.False(h.Has(Row(grid, 1) + "/Lbl_roomName"));
        Assert.Equal("六人局", h.Text(Row(grid, 2) + "/Lbl_roomName"));
        Assert.True(h.Has(Row(grid, 2) + "/Img_vectory"));
        Assert.Equal("1", h.Text(Row(grid, 2) + "/Comp_role/Img_role_10/Lbl_civilianNum"));
        // Tapping replay on row 1 asks for r2's detail report and opens the replay when it
        // arrives.
        h.Tap(Row(grid, 1) + "/Btn_replay");
        h.StepUntil(() => h.Screen.Contains("游戏结束"), 5);
        Assert.Equal("r2", Sent<GetDetailReportRequest>(h, "GET_DETAIL_REPORT_REQUEST").Single().id);
        string screen = h.Screen;
        Assert.Contains("Lbl_sitNum \"1号\"", screen);
        Assert.Contains("Lbl_myName \"<color=#41b516>tester</color>\"", screen);
        Assert.Contains("Lbl_detail \"预言家的目标：<color=#fdfa03>【2号】</color>玩家\"", screen);
        Assert.Contains("Lbl_detail \"验证玩家是狼人\"", screen);
        Assert.Contains("Lbl_detail \"狼人的目标：<color=#fdfa03>【1号】</color>玩家\"", screen);
        // The lower part starts masked, and Btn_showAll removes the mask.
        Assert.True(h.Has("GameReplayUI/Comp_up/Img_defeat") && h.Has("GameReplayUI/Comp_down/mask"));
        h.Tap("GameReplayUI/Comp_down/Btn_showAll");
        Assert.False(h.Has("GameReplayUI/Comp_down/mask"));
        h.Tap("GameReplayUI/Comp_down/Btn_back");
        // A report the server no longer holds.
        h.Server.Rules = GameServer.Rules.Parse(Rules(On("GET_DETAIL_REPORT_REQUEST", "GetDetailReportRequest", "GET_DETAIL_REPORT_ANSWER", "GetDetailReportAnswer", "{}")));
        h.Tap(Row(grid, 2) + "/Btn_replay");
        See(h, "数据太久远，已经删除");
        Assert.False(h.Has("GameReplayUI"));
    }

    // Taps through a first-time guide (pages given by name) and returns the key it saved.
    static SimpleJSON.JSONNode Guide(GameHarness h, params string[] pages)
    {
        // Saves are counted first so the wait below can spot the single save the guide adds.
        int saves = Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST").Length;
        foreach (var page in pages)
        {
            // Each page must appear within 5 seconds, in the order given, before the mask is
            // tapped.
            h.WaitFor("GuideUI/" + page, 5);
            h.Tap("GuideUI/Btn_mask");
        }
        // The guide counts as finished once it has closed and exactly one more save has arrived.
        // Its settings are then read from the latest save.
        h.StepUntil(() => !h.Has("GuideUI") && Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST").Length == saves + 1, 5);
        return SimpleJSON.JSON.Parse(Sent<ClientSettingSaveRequest>(h, "CLIENT_SETTING_SAVE_REQUEST").Last().clientSetting);
    }

    [Fact]
    public void J38_CourseListsAndFirstTimeGuidesShowOnce()
    {
        using var h = InLobby(Rules(Save));
        h.Tap("Comp_BottonUI/Btn_course");
        h.WaitFor("CourseUI/Comp_topContent/Toggle2");
        // Opening pages 2 and 3 fills their lists, so both are on screen for the checks below.
        h.Tap("CourseUI/Comp_topContent/Toggle2");
        h.Tap("CourseUI/Comp_topContent/Toggle3");
        string screen = h.Screen;
        Assert.Contains("ScrollViewMask2/ListView/grid/item(Clone)[2]/head \"胜利条件\"", screen);
        Assert.Contains("ScrollViewMask3/ListView/grid/item(Clone)[2]/content \"预言家要尽早报出查验结果。\"", screen);
        h.Tap("CourseUI/Comp_topUI/Btn_back");
        h.Tap("Comp_BottonUI/Btn_roomList");
        // The room list guide has two pages and saves guideStepMainUI as 1.
        Assert.Equal(1, Guide(h, "Comp_mainUI_1", "Comp_mainUI_2")["guideStepMainUI"].AsInt);
        h.Tap("Comp_botton/Btn_CreateRoom");
        Assert.Equal(1, Guide(h, "Comp_createRoomUI_1", "Comp_createRoomUI_2")["guideStepCreateRoomUI"].AsInt);
        h.Tap("CreateRoomUI/Btn_back");
        h.Tap("RoomListUI/Comp_topUI/Btn_back");
        // A guide once dismissed stays away.
        h.Tap("Comp_BottonUI/Btn_roomList");
        h.WaitFor("RoomListUI/Comp_botton/Btn_CreateRoom");
        h.Step(0.2f);
        // The room list guide was saved as seen, so it does not come back.
        Assert.False(h.Has("GuideUI"));
        h.Tap("RoomListUI/Comp_topUI/Btn_back");
        h.Tap("Comp_topUI/Btn_Shop");
        // The shop guide's pages are awaited in the order 1, 3, 2.
        Assert.Equal(1, Guide(h, "Comp_shopUI_1", "Comp_shopUI_3", "Comp_shopUI_2")["guideStepShopUI"].AsInt);
    }

    [Fact]
    public void J45_ShareToWeChatFromRoomSettlementAndGuideInRoom()
    {
        const string room = """{"room":{"baseInfo":{"roomId":7,"name":"tester的房间","isShow":true,"roomType":6},"sitNumMap":[{"key":1,"value":1}],"sitReayMap":[]}}""";
        // Quick join enters room 7 and the room info answers for it. PLAYER_CLIENT_OPERATE_REQUST
        // is listed without replies, so the client's operate request is recorded but not answered.
        using var h = InLobby(Rules(Save + On("QUIK_ENTER_ROOM_REQUEST", "QuikEnterRoomRequest", "ENTER_ROOM_ANSWER", "EnterRoomAnswer", """{"state":0,"roomId":7}""")
            + On("GET_ROOM_INFO_REQUEST", "GetRoomInfoRequest", "GET_ROOM_INFO_ANSWER", "GetRoomInfoAnswer", room)
            + """,{"command":"PLAYER_CLIENT_OPERATE_REQUST","type":"PlayerClientOperateRequst"}"""));
        // The game stats a server pushes after entering the world; the room reads them for the own seat.
        h.Server.Push("PLAYER_GAME_RONDA_DATA_NOTIFY", "PlayerGameRondaDataNotify", """{"data":{}}""");
        h.Tap("Comp_BottonUI/Btn_quickJoin");
        h.WaitFor("QuickJoinUI/Comp_beijing/Btn_sixNovice");
        h.Tap("QuickJoinUI/Comp_beijing/Btn_sixNovice");
        // Entering the room first shows its one-page guide, saved as guideStepRoomUI 1.
        Assert.Equal(1, Guide(h, "Comp_roomUI")["guideStepRoomUI"].AsInt);
        // The share waits until the room info answer has been processed.
        h.StepUntil(() => h.Log.ToString().Contains("PROCESS COMMAND: <color=grey>GET_ROOM_INFO_ANSWER"), 5);
        h.Tap("RoomUI/Comp_topUI/Btn_more");
        h.Tap("RoomUI/.../Btn_wechat");
        // The WeChat share from the room passes type 1 and room id 7. It is followed by one
        // operate request with operateType 1.
        h.StepUntil(() => h.Log.ToString().Contains("android currentActivity.ShareWechat(1, 7)"), 5);
        h.StepUntil(() => Sent<PlayerClientOperateRequst>(h, "PLAYER_CLIENT_OPERATE_REQUST").Length == 1, 5);
        Assert.Equal(1, Sent<PlayerClientOperateRequst>(h, "PLAYER_CLIENT_OPERATE_REQUST")[0].operateType);
        // The game ends: the settlement shares (type 3) and replays the end-game report without asking the server.
        h.Server.Push("END_GAME_NOTIFY", "EndGameNotify", """
            {"sitNumMap":[{"key":1,"value":1}],"info":{"win":0,"winPlayers":[1],"player":[{"uid":1,"num":1,"name":"tester","job":3}],
             "point":[{"progressType":3,"execType":3,"exec":[{"key":1,"value":1}]}]}}
            """);
        h.WaitFor("SettlementUI/Comp_botton/Btn_share", 5);
        h.Tap("SettlementUI/Comp_botton/Btn_share");
        h.Step(0.1f);
        // The settlement share passes type 3 and 0.
        Assert.Contains("android currentActivity.ShareWechat(3, 0)", h.Log.ToString());
        h.Tap("SettlementUI/.../Btn_replay");
        h.StepUntil(() => h.Screen.Contains("Lbl_detail \"验证玩家是好人\""), 5);
        // The replay is built from the end-game notice alone, so no detail report request is sent.
        Assert.Empty(Sent<GetDetailReportRequest>(h, "GET_DETAIL_REPORT_REQUEST"));
    }
}
