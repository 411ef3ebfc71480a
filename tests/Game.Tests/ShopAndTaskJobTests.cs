// Jobs J34-J37, J41 from the start: shop and wardrobe, recharge and VIP, tasks, quiz, wallet and awards.
using System.IO;
using System.Linq;
using Xunit;

[Collection("Engine")]
public class ShopAndTaskJobTests
{
    const string Ok = "MessageBox(Clone)/Comp_Btn/OkButton";

    // Login rules with this player's fields, frames sent after entering the world, client settings and extra rules.
    static string Rules(string player, string enter = "", string extra = "", string setting = "{\\\"openAnswerQuestionUI\\\":1}", string web = "") => """
        {"game":[
        {"command":"LOGIN_REQUEST","type":"LoginRequest","replies":[{"command":"LOGIN_ANSWER","type":"LoginAnswer","body":{"state":0,"sessionId":"s","gameUser":"tester","worldInfo":{"ip":"127.0.0.1","port":7701}}}]},
        {"command":"WORLD_LOGIN_REQUEST","type":"WorldLoginRequest","replies":[{"command":"WORLD_LOGIN_ANSWER","type":"WorldLoginAnswer","body":{"state":0,"roleId":1}}]},
        {"command":"ENTER_WORLD_REQUEST","replies":[{"command":"ENTER_WORLD_ANSWER","type":"EnterWorldAnswer","body":{"clientSetting":"@S",
          "player":{"uid":7,"name":"tester","portrait":"1111","serverId":"1","issueSecretKey":"k",@P}}}@E]}@X],
        "web":[@W]}
        """.Replace("@S", setting).Replace("@P", player).Replace("@E", enter).Replace("@X", extra).Replace("@W", web);

    /// <summary>
    /// Each fragment begins with a comma so that pieces join by plain concatenation after an
    /// earlier element. Rule trims that comma from its first reply.
    /// </summary>
    static string Frame(string cmd, string type, string body) => $",{{\"command\":\"{cmd}\",\"type\":\"{type}\",\"body\":{body}}}";
    static string Rule(string cmd, string type, string replies) => $",{{\"command\":\"{cmd}\",\"type\":\"{type}\",\"replies\":[{replies.TrimStart(',')}]}}";
    static string Attrib(string type, int value) => Frame("PLAYER_MODIFY_ATTRIB", "PlayerModifyAttribAnswer", $"{{\"type\":\"{type}\",\"data\":{value}}}");
    static string Bag(string items) => Frame("UPDATE_REPOSITORY_NOTIFY", "UpdateRepositoryNotify", "{\"repository\":[" + items + "]}");

    // Taps the row under `root` that shows `label` (or the row's `child`), as a finger picks it out by its text.
    static void TapBy(GameHarness h, string root, string label, string child = null) => h.Tap(h.RowShowing(root, label) + (child == null ? "" : "/" + child));

    // Waits until the server stand-in has received `cmd` carrying `part`.
    static void Sent(GameHarness h, string cmd, string part) =>
        h.StepUntil(() => h.Log.ToString().Split('\n').Any(l => l.StartsWith("recv " + cmd + " ") && l.Contains(part)), 5);

    [Fact]
    public void J34_ShopTryOnCartBuySaveRandomRevert()
    {
        const string grid = "ShopUI/Comp_bottonUI/ListView/ListView/grid";
        const string equips = "{\"equipMap\":[{\"key\":10,\"value\":\"face_f\"},{\"key\":60,\"value\":\"hair_f_2\"}]}";
        // The player wears hair_f_1 and owns face_f and two hair_f_1. Buying pushes a bag with
        // hair_f_2 and two trumpets and sets MONEY to 20, and the equip answer confirms a worn set
        // holding hair_f_2.
        using var h = GameHarness.InLobby(Rules("\"sex\":0,\"gold\":1000,\"money\":100,\"equips\":" + equips.Replace("hair_f_2", "hair_f_1"),
            Bag("{\"pid\":\"p1\",\"code\":\"face_f\",\"count\":1},{\"pid\":\"p2\",\"code\":\"hair_f_1\",\"count\":2}"),
            Rule("PLAYER_BUY_ITEM_REQUEST", "PlayerBuyItemRequest", Frame("PLAYER_BUY_ITEM_ANSWER", "PlayerBuyItemAnswer", "{\"isSuccess\":true}")
                + Bag("{\"pid\":\"p3\",\"code\":\"hair_f_2\",\"count\":1},{\"pid\":\"p4\",\"code\":\"trumpet\",\"count\":2}") + Attrib("MONEY", 20))
            + Rule("PLAYER_CHANGE_EQUIP_REQUEST", "PlayerChangeEquipRequest", Frame("PLAYER_CHANGE_EQUIP_ANSWER", "PlayerChangeEquipAnswer", "{\"isSuccess\":true,\"equip\":" + equips + "}"))));
        h.Tap("Btn_Shop");
        h.WaitFor(grid);
        Assert.True(h.Has(grid + "/item(Clone)[1]/Img_IconBox/Icon"), h.Screen); // each item shows its icon in its box
        h.Tap("ShopUI/Comp_topUI/Btn_shoppingCart");
        h.Step(0.1f);
        // An empty cart shows the nothing-added prompt.
        Assert.Contains("您未添加任何物品到购物车", h.Screen);
        h.Tap("Btn_filtrate");
        h.Tap("Panel_filtrate/Comp_ButtonGroup/Btn_hair");
        h.Step(0.1f);
        // Trying on 女生长发, a hair not in the bag, puts it in the cart, so the count reads 1.
        TapBy(h, grid, "女生长发");
        h.Step(0.1f);
        Assert.Equal("1", h.Text("Lbl_carItemNum"));
        h.Tap("Btn_shopProps");
        h.Step(0.1f);
        // Props go to the cart through Btn_AddToCart, which raises the count to 2.
        TapBy(h, grid, "喇叭");
        h.Tap("Btn_AddToCart");
        h.Step(0.1f);
        Assert.Contains("添加<color=#fec017>喇叭</color>进入购物车", h.Screen);
        Assert.Equal("2", h.Text("Lbl_carItemNum"));
        h.Tap("ShopUI/Comp_topUI/Btn_shoppingCart");
        h.WaitFor("ShoppingCarUI/Btn_pay");
        // Picking the permanent term for the hair; the sent goods carry day 0 for both items.
        TapBy(h, "ShoppingCarUI", "永久");
        TapBy(h, "ShoppingCarUI", "喇叭", "Comp_props/Btn_add");
        // Adding one trumpet makes two. Together with the permanent hair the cost is 80 of the
        // player's 100, which leaves 20.
        Assert.Equal("80", h.Text("Lbl_costDiamond"));
        h.Tap("Btn_pay");
        h.WaitFor("ShopUI/Comp_topUI/Img_diamond/Lbl_diamondNum");
        h.StepUntil(() => h.Text("ShopUI/Comp_topUI/Img_diamond/Lbl_diamondNum") == "20");
        h.StepUntil(() => h.Screen.Contains("保存装扮成功"));
        // Paying buys both goods first, and the outfit save then sends the worn set with hair_f_2.
        Sent(h, "PLAYER_BUY_ITEM_REQUEST", "{\"goods\":[{\"code\":\"hair_f_2\",\"count\":1,\"day\":0},{\"code\":\"trumpet\",\"count\":2,\"day\":0}]}");
        Sent(h, "PLAYER_CHANGE_EQUIP_REQUEST", equips);
        h.Tap("Btn_shopDress");
        // Random match leaves one item in the cart. Revert empties it, so the count label goes
        // away.
        h.Tap("Btn_randomMatch");
        Assert.Equal("1", h.Text("Lbl_carItemNum"));
        h.Tap("Btn_revertEquip");
        Assert.False(h.Has("Lbl_carItemNum"));
        h.Tap("Btn_randomMatch");
        // Saving a random outfit goes through the cart again, and paying sends a second equip
        // request.
        h.Tap("Btn_saveEquip");
        h.WaitFor("ShoppingCarUI/Btn_pay");
        h.Tap("Btn_pay");
        // Split yields more than two pieces only once the request text has appeared at least
        // twice.
        h.StepUntil(() => h.Log.ToString().Split("recv PLAYER_CHANGE_EQUIP_REQUEST").Length > 2);
        // The second equip request still includes face_f.
        Sent(h, "PLAYER_CHANGE_EQUIP_REQUEST", "{\"key\":10,\"value\":\"face_f\"}");
    }

    [Fact]
    public void J34_BagRecycleShortageAndUnsavedLeave()
    {
        const string grid = "ShopUI/Comp_bottonUI/ListView/ListView/grid";
        // The bag holds three of the worn hair_f_1, so one is recyclable. The answer gives 80
        // gold, leaves one hair_f_1 and sets GOLD to 1080.
        using var h = GameHarness.InLobby(Rules("\"sex\":0,\"gold\":1000,\"equips\":{\"equipMap\":[{\"key\":10,\"value\":\"face_f\"},{\"key\":60,\"value\":\"hair_f_1\"}]}",
            Bag("{\"pid\":\"p1\",\"code\":\"face_f\",\"count\":1},{\"pid\":\"p2\",\"code\":\"hair_f_1\",\"count\":3},{\"pid\":\"p3\",\"code\":\"hair_f_2\",\"count\":1}"),
            Rule("PLAYER_RECYCLE_SINGLE_ITEM_REQUEST", "PlayerRecycleSingleItemRequest", Frame("PLAYER_RECYCLE_SINGLE_ITEM_ANSWER", "PlayerRecycleSingleItemAnswer", "{\"exchangeG\":80}")
                + Bag("{\"pid\":\"p2\",\"code\":\"hair_f_1\",\"count\":1}") + Attrib("GOLD", 1080))));
        h.Tap("Btn_Shop");
        h.WaitFor(grid);
        h.Tap("Btn_backpackDress");
        TapBy(h, grid, "女生短发");
        h.Tap("Btn_recycle");
        h.Step(0.1f);
        // The screen dump shows the prompt's line breaks as literal \n.
        Assert.Contains("此重复物品可分解成\\n金币：80,金水：0,\\n您是否确定分解", h.Screen);
        h.Tap(Ok);
        // 1000 + 80 = 1080, set by the GOLD push after the recycle answer.
        h.StepUntil(() => h.Text("ShopUI/Comp_topUI/Img_gold/Lbl_goldNum") == "1080");
        Sent(h, "PLAYER_RECYCLE_SINGLE_ITEM_REQUEST", "{\"pid\":\"p2\"}");
        // Trying on 女生长发 leaves an unsaved outfit, so back asks whether to leave, and Cancel stays
        // in the shop.
        TapBy(h, grid, "女生长发");
        h.Tap("ShopUI/Comp_backgroundUi/Btn_back");
        h.Step(0.1f);
        Assert.Contains("装扮暂未保存，是否离开？", h.Screen);
        h.Tap("MessageBox(Clone)/Comp_Btn/CancelButton");
        h.Tap("Btn_shopProps");
        TapBy(h, grid, "喇叭");
        h.Tap("Btn_buyNow");
        h.WaitFor("ShoppingCarUI/Btn_pay");
        h.Tap("Btn_pay");
        h.Step(0.1f);
        // The player record sets no money, so buying a trumpet ends in the not-enough-gold-water
        // prompt.
        Assert.Contains("金水不足,去购买一点金水吧", h.Screen);
    }

    [Fact]
    public void J35_RechargeUnpaidThenPaidGoldExchangeVipAndFirstRecharge()
    {
        const string grid = "VipUI/Comp_scroll/grid/";
        // The player starts with 0 gold and 5 money. The pay check pushes MONEY 65, VIPLEVEL 1 and
        // RECHARGENUM 6; the gold buy pushes MONEY 55 and GOLD 1000. The web recharge first
        // answers FAIL.
        using var h = GameHarness.InLobby(Rules("\"gold\":0,\"money\":5", "",
            Rule("PLAYER_CHECK_FINISH_PAY_REQUEST", "PlayerCheckFinishPayRequest", Attrib("MONEY", 65) + Attrib("VIPLEVEL", 1) + Attrib("RECHARGENUM", 6))
            + Rule("PLAYER_BUY_ITEM_REQUEST", "PlayerBuyItemRequest", Frame("PLAYER_BUY_ITEM_ANSWER", "PlayerBuyItemAnswer", "{\"isSuccess\":true}") + Attrib("MONEY", 55) + Attrib("GOLD", 1000)),
            web: "{\"path\":\"/pay/outNetRecharge\",\"body\":\"FAIL\"}"));
        h.Tap("MainUI/Comp_topUI/Comp_topGrid/Btn_firstRecharge");
        h.WaitFor("FirstRechargeUI/Btn_sure");
        Assert.Contains("\"x1000\"", h.Screen);
        h.Tap("FirstRechargeUI/Btn_sure");
        h.WaitFor(grid + "Comp_vipPanel/Comp_selfData/Lbl_selfDes");
        // The recharge total is 0 and the level VIP0 before any payment.
        Assert.Contains("充值 :<color=#b565ff> 0 </color><color=#ffba01>      VIP0</color>", h.Screen);
        TapBy(h, grid + "Comp_goldPanel/Comp_goldGrid", "10");
        h.Step(0.1f);
        Assert.Contains("确认使用10金水换取1000金币?", h.Screen);
        h.Tap(Ok);
        h.Step(0.1f);
        // 10 are needed for 1000 gold, but only 5 are on hand, so a shortage prompt appears.
        Assert.Contains("钻石不足", h.Screen);
        TapBy(h, grid + "Comp_diamondPanel/Comp_diamondGrid", "¥ 6");
        h.StepUntil(() => h.Screen.Contains("充值失败"));
        // The ¥ 6 pack is posted with item money_60.
        Assert.Contains("\"item\":\"money_60\"", h.Server.Posts.Last().Body);
        // Switching the web answer to SUCCESS lets the next tap go on to the pay check, whose
        // pushes change the screen.
        h.Server.Rules.Web[0].Body = System.Text.Json.JsonDocument.Parse("\"SUCCESS\"").RootElement;
        TapBy(h, grid + "Comp_diamondPanel/Comp_diamondGrid", "¥ 6");
        // The total of 6 comes from RECHARGENUM and VIP1 from VIPLEVEL. The 65 diamonds below are
        // 5 + 60.
        h.StepUntil(() => h.Screen.Contains("充值 :<color=#b565ff> 6 </color><color=#ffba01>      VIP1</color>"));
        Assert.Contains("充值成功", h.Screen);
        Assert.Equal("65", h.Text("VipUI/Comp_topUI/Img_diamond/Lbl_diamondNum"));
        TapBy(h, grid + "Comp_goldPanel/Comp_goldGrid", "10");
        h.Tap(Ok);
        // This time 10 of the 65 are enough, and the rule pushes MONEY 55 and GOLD 1000.
        h.StepUntil(() => h.Text("VipUI/Comp_topUI/Img_gold/Lbl_goldNum") == "1000");
        Sent(h, "PLAYER_BUY_ITEM_REQUEST", "{\"goods\":[{\"code\":\"gold_1000\",\"count\":1,\"day\":0}]}");
        h.Tap("Btn_seeVIP");
        h.WaitFor("VipAwardUI/Btn_quitaward");
        Assert.Contains("Lbl_vipnum \"VIP1\"", h.Screen);
        Assert.Contains("Lbl_num \"x3000\"", h.Screen);
        // The recharge screen opens over the screen it was opened from, and its back returns there.
        h.Tap("VipAwardUI/Btn_quitaward");
        h.Tap("VipUI/Comp_topUI/Btn_back");
        h.WaitFor("MainUI/Comp_topUI/Btn_Shop");
        Assert.False(h.Has("VipUI"));
        h.Tap("MainUI/Comp_topUI/Btn_Shop");
        h.Tap("ShopUI/Comp_topUI/Img_gold");
        h.Tap("VipUI/Comp_topUI/Btn_back");
        h.WaitFor("ShopUI/Comp_topUI/Img_gold");
        Assert.False(h.Has("VipUI"));
    }

    [Fact]
    public void J36_TasksFromPushedStatsVarsCountersAndChests()
    {
        // Liveness 50, task 1101 reported finished, and stats with one round and a win. The
        // finish-task rule answers finishId 1001 and shows 100 gold.
        using var h = GameHarness.InLobby(Rules("\"gold\":1000,\"liveness\":50", Frame("PLAYER_FINISH_TASK_NOTIFY", "PlayerFinishTaskNotify", "{\"taskIds\":[1101]}")
            + Frame("PLAYER_GAME_RONDA_DATA_NOTIFY", "PlayerGameRondaDataNotify", "{\"data\":{\"ronda\":1,\"winIdentity\":[{\"key\":1,\"value\":1}]}}"),
            Rule("PLAYER_FINISH_TASK_REQUST", "PlayerFinishTaskRequst", Frame("PLAYER_FINISH_TASK_ANSWER", "PlayerFinishTaskAnswer", "{\"isSuccess\":true,\"finishId\":1001}")
                + Frame("SHOW_GAIN_NOTIFY", "ShowGainNotify", "{\"type\":1,\"item\":[{\"code\":\"gold\",\"count\":100}]}"))));
        const string daily = "TaskUI/Comp_dailyActivityPanel/Comp_activitySchedule/ListView/grid", other = "TaskUI/Comp_taskPanel/ListView/grid", top = "TaskUI/Comp_dailyActivityPanel/Comp_activitySchedule/";
        // One second lets the pushed notifies arrive before the task screen opens.
        h.Step(1);
        h.Tap("Btn_task");
        h.WaitFor(daily);
        Assert.Contains("胜利 1/1", h.Screen);
        // 完成2局 needs two games but only one was played, so tapping it only prompts that the task
        // is unfinished.
        TapBy(h, daily, "完成2局", "Btn_notFinish");
        h.Step(0.1f);
        Assert.Contains("任务未完成", h.Screen);
        // 首胜 can be claimed. It sends taskId 1001, and its button turns into already-received.
        TapBy(h, daily, "首胜", "Btn_get");
        h.StepUntil(() => h.Has(h.RowShowing(daily, "首胜") + "/Btn_alreadyReceived"));
        Sent(h, "PLAYER_FINISH_TASK_REQUST", "{\"taskId\":1001}");
        h.WaitFor("ShowItemUI");
        Assert.Contains("x100</color>", h.Screen);
        // Claiming again only prompts that the task is done.
        TapBy(h, daily, "首胜", "Btn_alreadyReceived");
        h.Step(0.1f);
        Assert.Contains("任务已完成,不能再次领取", h.Screen);
        Assert.Contains("登录 0/1", h.Screen);
        // The login counter and the share var arrive as pushes: login 0/1 becomes 1/1, and share
        // 1/1 gives 分享好友 its get button.
        h.Server.Push("PLAYER_COUNTER_CHANGE_NOTIFY", "PlayerCounterChangeNotify", "{\"counter\":[{\"flag\":\"login\",\"numOfDay\":1,\"numOfWeek\":1,\"numOfMonth\":1}]}");
        h.Server.Push("PLAYER_VAR_CHANGE_NOTIFY", "PlayerVarChangeNotify", "{\"vars\":{\"intVars\":[{\"key\":\"share\",\"value\":1}]}}");
        h.Step(1);
        h.Tap("Btn_timeActivities");
        h.Step(0.1f);
        Assert.Contains("分享 1/1", h.Screen);
        Assert.True(h.Has(h.RowShowing(other, "分享好友") + "/Btn_get"));
        h.Tap("Btn_dailyActivity");
        h.Step(0.1f);
        Assert.Contains("登录 1/1", h.Screen);
        h.Tap("Btn_meritReward");
        h.Step(0.1f);
        // Gold 1000 from the player fills the 1000 goal, while VIP stays at 0 of 1.
        Assert.Contains("金币 1000/1000", h.Screen);
        Assert.Contains("VIP 0/1", h.Screen);
        h.Server.Push("SYSTEM_TIME_NOTIFY", "SystemTimeNotify", "{\"now\":1767261600000}"); // 10:00 UTC, 6 h before the 16:00 UTC reset
        h.Tap("TaskUI/Comp_topUI/Btn_back");
        h.Step(0.1f);
        h.Tap("Btn_task");
        // Reopening the screen after the time push redraws the activity panel.
        h.Step(1.5f);
        // The total is the player's liveness of 50.
        Assert.Equal("50", h.Text(top + "Lbl_activityTotalNum"));
        // The countdown starts from 6 h. The pattern accepts any seconds from 40 to 59, which
        // leaves room for the engine time stepped since the push.
        Assert.Matches("^05:59:[45]\\d$", h.Text(top + "Lbl_endTime"));
        // Child0 shows finished, and Child1 still has its chest; tapping Child1 sends 1102, the id
        // after the reported 1101.
        Assert.True(h.Has(top + "Comp_grid/Child0/Img_finish"));
        Assert.False(h.Has(top + "Comp_grid/Child0/baoxiang_BG"));
        Assert.True(h.Has(top + "Comp_grid/Child1/baoxiang_BG"));
        // A finished chest only shows its item preview.
        h.Tap(top + "Comp_grid/Child0");
        h.StepUntil(() => h.Screen.Contains("MiniItemShowUI/Comp_item/Lbl_name \"金水\""));
        // Inserted at index 0 so that it matches before the earlier finish-task rule. Substring(1)
        // drops Rule's leading comma.
        h.Server.Rules.Game.Insert(0, GameServer.Rules.Parse("{\"game\":[" + Rule("PLAYER_FINISH_TASK_REQUST", "PlayerFinishTaskRequst", Frame("PLAYER_FINISH_TASK_ANSWER", "PlayerFinishTaskAnswer",
            "{\"isSuccess\":true,\"finishId\":1102}") + Frame("SHOW_GAIN_NOTIFY", "ShowGainNotify", "{\"type\":1,\"item\":[{\"code\":\"rename_card\",\"count\":1}]}")).Substring(1) + "]}").Game[0]);
        h.Tap(top + "Comp_grid/Child1");
        Sent(h, "PLAYER_FINISH_TASK_REQUST", "{\"taskId\":1102}");
        h.StepUntil(() => h.Has(top + "Comp_grid/Child1/Img_finish") && h.Screen.Contains("Lbl_name \"改名卡\""));
    }

    [Fact]
    public void J37_NoviceThenVeteranQuizProgressSavedAndAwards()
    {
        const string ui = "AnswerQuestionToAuthenticationUI/Comp_middle/", grid = ui + "grid";
        // The setting is {}, so the quiz question opens on entry. The save rule has no replies and
        // only records the request.
        using var h = GameHarness.InLobby(Rules("\"gold\":0", "", Rule("CLIENT_SETTING_SAVE_REQUEST", "ClientSettingSaveRequest", "")
            + Rule("PLAYER_FINISH_TASK_REQUST", "PlayerFinishTaskRequst", Frame("PLAYER_FINISH_TASK_ANSWER", "PlayerFinishTaskAnswer", "{\"isSuccess\":true}")), "{}"));
        Assert.Contains("您之前是狼人杀高配玩家吗", h.Screen);
        h.Tap(Ok);
        h.WaitFor(ui + "Lbl_topicNum");
        Assert.Equal("1/2", h.Text(ui + "Lbl_topicNum"));
        // A wrong answer keeps the counter at 1/2 and shows the explanation.
        TapBy(h, grid, "睡觉");
        h.Step(1.5f);
        Assert.Equal("狼人每晚可以杀死一名玩家。", h.Text(ui + "Comp_topic/Lbl_content"));
        Assert.Equal("1/2", h.Text(ui + "Lbl_topicNum"));
        TapBy(h, grid, "杀人");
        h.Step(1.5f);
        Assert.Equal("2/2", h.Text(ui + "Lbl_topicNum"));
        h.Tap("AnswerQuestionToAuthenticationUI/Comp_topUI/Btn_back");
        h.Step(0.1f);
        // One wrong try, then one right answer, saves correctNum 1 and didQuestionNum 1, so the
        // wrong try is not counted as done.
        Sent(h, "CLIENT_SETTING_SAVE_REQUEST", "\\\"noviceData\\\":{\\\"correctNum\\\":1,\\\"didQuestionNum\\\":1");
        h.Tap("MainUI/Comp_topUI/Comp_topGrid/Btn_AnswerQuestion");
        h.WaitFor(ui + "Lbl_topicNum");
        // Reopening resumes at 2/2 from the saved progress.
        Assert.Equal("2/2", h.Text(ui + "Lbl_topicNum"));
        TapBy(h, grid, "发言和投票");
        h.Step(1.5f);
        Assert.Equal("恭喜你通关\n点击右上角获取奖励", h.Text(ui + "Comp_topic/Lbl_content"));
        // Claiming the novice award sends task 5001.
        h.Tap(ui + "Btn_award");
        h.StepUntil(() => h.Text(ui + "Comp_topic/Lbl_content") == "恭喜你通关\n已领取");
        Sent(h, "PLAYER_FINISH_TASK_REQUST", "{\"taskId\":5001}");
        h.Tap("AnswerQuestionToAuthenticationUI/Comp_topUI/Btn_back");
        h.Tap("MainUI/Comp_topUI/Comp_topGrid/Btn_AnswerQuestion");
        h.WaitFor(ui + "Lbl_topicNum");
        for (int i = 1; i <= 20; i++)
        {
            Assert.Equal(i + "/20", h.Text(ui + "Lbl_topicNum"));
            // B for questions 1 to 5 and A for the rest gives 15 right out of 20, which does not
            // pass.
            TapBy(h, grid, i <= 5 ? "B" : "A");
            h.Step(1.5f);
        }
        Assert.Equal("答题结束\n共计20题  答对15题\n很可惜没有通过认证", h.Text(ui + "Comp_topic/Lbl_content"));
        h.Tap(ui + "Comp_veteranButton/Btn_again");
        // All A gives 20 out of 20, which passes. The award sends 5002, and the saved setting gets
        // openAnswerQuestionUI 2.
        for (int i = 1; i <= 20; i++) { TapBy(h, grid, "A"); h.Step(1.5f); }
        Assert.Equal("答题结束\n共计20题  答对20题\n恭喜完成认证", h.Text(ui + "Comp_topic/Lbl_content"));
        h.Tap(ui + "Btn_award");
        h.StepUntil(() => h.Text(ui + "Comp_topic/Lbl_content") == "恭喜你通关\n已领取");
        Sent(h, "PLAYER_FINISH_TASK_REQUST", "{\"taskId\":5002}");
        Sent(h, "CLIENT_SETTING_SAVE_REQUEST", "\\\"openAnswerQuestionUI\\\":2");
    }

    [Fact]
    public void J41_WalletWithdrawalAndPhysicalAwardClaim()
    {
        const string ui = "EntityawardUI/Comp_Prompt/", form = ui + "Comp_extractDeposit/";
        // Both variants build the same login. ok decides whether the withdrawal succeeds and
        // pushes WALLET 0.
        string Rules41(bool ok) => Rules("\"wallet\":5000", Bag("{\"pid\":\"f\",\"code\":\"frag\",\"count\":10}") + Frame("PLAYER_FINISH_TASK_NOTIFY", "PlayerFinishTaskNotify", "{}"), Rule("CLIENT_SETTING_SAVE_REQUEST", "ClientSettingSaveRequest", "")
            + Rule("PLAYER_WITHDRAW_DEPOSIT_REQUST", "PlayerWithdrawDepositRequst", (ok ? Attrib("WALLET", 0) : "") + Frame("PLAYER_WITHDRAW_DEPOSIT_ANSWER", "PlayerWithdrawDepositAnswer", "{\"isSuccess\":" + (ok ? "true" : "false") + "}"))
            + Rule("PLAYER_GET_COMPETITION_AWARD_REQUST", "PlayerGetCompetitionAwardRequst", Frame("PLAYER_GET_COMPETITION_AWARD_ANSWER", "PlayerGetCompetitionAwardAnswer", "{\"isSuccess\":true,\"taskId\":4001}")));
        using var h = GameHarness.InLobby(Rules41(false));
        h.Step(1);
        h.Tap("MainUI/Comp_topUI/Btn_person");
        h.WaitFor("Btn_entityaward");
        h.Tap("Btn_entityaward");
        h.WaitFor("EntityawardUI/Comp_cash/Lbl_showdeposit");
        // A wallet of 5000 is shown as 50.00, and the withdrawal request later sends the same 5000
        // as its amount.
        Assert.Equal("50.00", h.Text("EntityawardUI/Comp_cash/Lbl_showdeposit"));
        h.Tap("Btn_showextractDeposit");
        Assert.Equal("50.00", h.Text(form + "Lbl_deposit"));
        h.Tap("Btn_extractDeposit");
        // Submitting with empty fields shows one field tip at a time: the name first, then the
        // amount.
        Assert.Equal("*请输入真实姓名", h.Text("Lbl_nametooptip"));
        h.Type(form + "Input_name", "张三");
        h.Type(form + "Input_zhifubao", "zs@example.com");
        h.Tap("Btn_extractDeposit");
        Assert.Equal("*请输入提现金额", h.Text("Lbl_moneytooptip"));
        h.Type(form + "Input_money", "5");
        h.Tap("Btn_extractDeposit");
        h.Step(0.1f);
        // 5 is below the 10.00 minimum.
        Assert.Contains("金额低于10.00元，不可提现", h.Screen);
        // Btn_Max fills in the whole balance, which is sent as amount 5000.
        h.Tap("Btn_Max");
        h.Tap("Btn_extractDeposit");
        Assert.Equal("姓名 :张三", h.Text(ui + "Comp_confirmInfo/Lbl_name"));
        // The account is saved into the client settings once the confirm info appears.
        Sent(h, "CLIENT_SETTING_SAVE_REQUEST", "\\\"receiverAddAlipayCount\\\":\\\"zs@example.com\\\"");
        h.Tap("Btn_confirm");
        h.StepUntil(() => h.Screen.Contains("提现失败"));
        // The whole rule set is replaced by the ok variant, so the next confirm succeeds.
        h.Server.Rules = GameServer.Rules.Parse(Rules41(true));
        h.Tap("Btn_confirm");
        h.StepUntil(() => h.Text("EntityawardUI/Comp_cash/Lbl_showdeposit") == "0.00");
        Sent(h, "PLAYER_WITHDRAW_DEPOSIT_REQUST", "{\"amount\":5000,\"alipayCcount\":\"zs@example.com\",\"realName\":\"张三\"}");
        Assert.True(h.Has(ui + "Comp_tooltip/Img_title/Img_extractDeposit"));
        h.Tap("Btn_know");
        TapBy(h, "EntityawardUI/Comp_prize/ListView/grid", "手机", "Btn_get");
        h.WaitFor("ReceiverAddressUI/Btn_saveAndSubmit");
        h.Tap("ReceiverAddressUI/Btn_saveAndSubmit");
        h.Step(0.1f);
        // Submitting an empty address form prompts for the receiver's name first.
        Assert.Contains("收件人姓名不能为空", h.Screen);
        h.Type("InputField_name", "李四");
        h.Type("InputField_phone", "13800000000");
        h.Type("InputField_area", "北京市东城区");
        h.Type("InputField_detailAddress", "一号院");
        h.Tap("ReceiverAddressUI/Btn_saveAndSubmit");
        h.WaitFor(ui + "Comp_confirmsiteInfo/Btn_siteconfirm");
        Assert.Equal("手机", h.Text(ui + "Comp_confirmsiteInfo/Lbl_siteprizename"));
        h.Tap("Btn_siteconfirm");
        h.StepUntil(() => h.Has(ui + "Comp_tooltip/Lbl_title") && h.Text(ui + "Comp_tooltip/Lbl_title") == "领取成功，请留意邮件");
        // Area and detail are joined into one address, and the phone is sent as a number.
        Sent(h, "PLAYER_GET_COMPETITION_AWARD_REQUST", "{\"taskId\":4001,\"phoneNum\":13800000000,\"address\":\"北京市东城区一号院\",\"consignee\":\"李四\"}");
    }

    [Fact]
    public void J35_ChannelPayUnpaidUntilTheTestSetsTheSdkPaid()
    {
        const string pack = "VipUI/Comp_scroll/grid/Comp_diamondPanel/Comp_diamondGrid", diamonds = "VipUI/Comp_topUI/Img_diamond/Lbl_diamondNum";
        // The JinLi platform login reads its token from the settings file. The pay web endpoint
        // first answers with an empty body.
        using var h = new GameHarness(Rules("\"money\":0", "", Rule("PLAYER_CHECK_FINISH_PAY_REQUEST", "PlayerCheckFinishPayRequest", Attrib("MONEY", 60)),
            web: "{\"path\":\"/pay/jinli\",\"body\":\"\"}"), PlatformNameEnum.JinLi_Platfrom);
        File.WriteAllText(UnityEngine.EngineHost.AndroidSettingsPath, "JinLiLogin=jl-token");
        h.StartToLogin();
        h.Tap("LoginUI/OKButton");
        h.WaitFor("Btn_EnterGame");
        h.Step(0.1f);
        h.Tap("Btn_EnterGame");
        h.WaitFor("MainUI/Comp_topUI/Img_diamond/Img_diamond");
        h.Tap("MainUI/Comp_topUI/Img_diamond/Img_diamond");
        h.WaitFor(pack);
        TapBy(h, pack, "¥ 6");
        // An empty order body ends in 失败2.
        h.StepUntil(() => h.Screen.Contains("失败2"));
        h.Server.Rules.Web[0].Body = System.Text.Json.JsonDocument.Parse("\"order-1\"").RootElement;
        TapBy(h, pack, "¥ 6");
        // With an order id, the client calls JinLiPay with it, but no pay check is sent while the
        // payment reports unpaid.
        h.Step(1);
        Assert.Contains("android currentActivity.JinLiPay(order-1)", h.Log.ToString());
        Assert.DoesNotContain("PLAYER_CHECK_FINISH_PAY_REQUEST", h.Log.ToString());
        // Once Paid is set, the next tap goes on to the pay check, which pushes MONEY 60.
        UnityEngine.AndroidJavaObject.Paid = true;
        TapBy(h, pack, "¥ 6");
        h.StepUntil(() => h.Text(diamonds) == "60");
    }
}
