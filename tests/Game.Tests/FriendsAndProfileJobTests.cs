// Jobs J25-J28 from the program's start: the all-server trumpet and its bullet line, friends (list, follow,
// invite, applications, add, delete, invites received), a player's profile and album, and editing one's own profile.
using System.Linq;
using UnityEngine;
using Xunit;
using static GameHarness;

/// <summary>
/// Logs in to a lobby whose world entry also sends each test's extra frames, then drives the
/// trumpet, friends, profile and editing screens by control paths. It checks screen text and the
/// last request of each type the fake server got. Each test's game rules go ahead of the world and
/// lobby rules, so they answer first. Some tests change web rules mid-run, inserting at the front
/// to override a path or appending to add one. They also use Server.Push for notices the client did
/// not ask for.
/// </summary>
[Collection("Engine")]
public class FriendsAndProfileJobTests
{
    const string Ok = "MessageBox(Clone)/Comp_Btn/OkButton";

    // The lobby with the test's game rules first, the frames sent after entering the world (bag, game stats, friends) and web rules.
    static GameHarness Lobby(string game, string enter = "", string web = "", int money = 100)
    {
        // money is the balance at entry. J25 starts with 5, so the trumpet's cost of 10 is
        // refused.
        string world = R("ENTER_WORLD_REQUEST", "ENTER_WORLD_ANSWER", "EnterWorldAnswer", @"{""clientSetting"":""{\""openAnswerQuestionUI\"":2}"",
""player"":{""uid"":1,""name"":""tester"",""sex"":1,""portrait"":""1111"",""gold"":1000,""money"":" + money + @",""serverId"":""1"",""equips"":{},""issueSecretKey"":""key""}}",
            "UPDATE_REPOSITORY_NOTIFY", "UpdateRepositoryNotify", @"{""repository"":[]}",
            "PLAYER_GAME_RONDA_DATA_NOTIFY", "PlayerGameRondaDataNotify", @"{""data"":{}}");
        // The last two characters are cut and put back as "]}" after enter. Frames in enter, each
        // led by a comma as in Friends, then join the world entry's frames.
        world = world.Substring(0, world.Length - 2) + enter + "]}";
        // A comma follows the game rules only when there are some.
        var h = new GameHarness("{\"game\":[" + game + (game == "" ? "" : ",") + world + "," + GameHarness.LobbyGame + "],\"web\":[" + web + "]}");
        h.LoginToLobby();
        return h;
    }

    [Fact]
    public void J25_TrumpetChecksCostThenBulletLine()
    {
        const string t = "TrumpetUI/";
        using var h = Lobby(R("PLAYER_SEND_ALL_SERVER_MSG_REQUEST PlayerSendAllServerMsgRequest", "PLAYER_SEND_ALL_SERVER_MSG_NOTIFY", "PlayerSendAllServerMsgNotify",
            @"{""uid"":1,""name"":""tester"",""msg"":""<color=#e70012>大家好</color>""}"), money: 5);
        h.Tap("MainUI/Comp_BottonUI/Btn_trumpet");
        See(h, "拥有喊话卡:0");
        // No cards are held. An empty message and one of 31 characters are each refused before any
        // cost is asked.
        h.Tap(t + "Btn_send");
        See(h, "内容不能为空");
        h.Type(t + "Input_content", new string('长', 31));
        h.Tap(t + "Btn_send");
        See(h, "字数超出限制");
        h.Type(t + "Input_content", "大家好");
        // Red wraps the text in a color tag, which both the request and the bullet line carry.
        h.Tap(t + "Comp_color/Btn_red");
        h.Tap(t + "Btn_send");
        See(h, "全服喊话会消耗 金水10");
        h.Tap("MessageBox(Clone)/Comp_Btn/CancelButton"); // cancelled with "don't ask again" ticked: the box asks again
        h.Step(0.1f);
        h.Tap(t + "Btn_send");
        See(h, "全服喊话会消耗 金水10");
        // OK with 5 against a cost of 10 gives the shortfall prompt and sends nothing.
        h.Tap(Ok);
        See(h, "金水不足,去购买一点金水吧");
        Assert.Null(Last<protocol.v2.PlayerSendAllServerMsgRequest>(h));
        h.Tap("MessageBox(Clone)/Comp_Btn/CancelButton");
        h.Server.Push("PLAYER_MODIFY_ATTRIB", "PlayerModifyAttribAnswer", @"{""type"":""MONEY"",""data"":100}");
        h.Step(0.1f);
        // After the pushed balance of 100 the send goes out at once. The bullet line shows name
        // and message and the trumpet screen closes.
        h.Tap(t + "Btn_send"); // the box's "don't ask again" was ticked
        See(h, "tester：<color=#e70012>大家好</color>");
        Assert.Equal("<color=#e70012>大家好</color>", Last<protocol.v2.PlayerSendAllServerMsgRequest>(h).msg);
        Assert.False(h.Has("TrumpetUI"));

        // With two trumpet cards in the bag the count shows 2 and no cost box comes up. The <b>
        // tags are dropped and the same color tag is applied.
        h.Server.Push("UPDATE_REPOSITORY_NOTIFY", "UpdateRepositoryNotify", @"{""repository"":[{""pid"":""p1"",""code"":""trumpet"",""count"":2}]}");
        h.Step(0.1f);
        h.Tap("MainUI/Comp_BottonUI/Btn_trumpet");
        See(h, "拥有喊话卡:2");
        h.Type(t + "Input_content", "<b>再见</b>");
        h.Tap(t + "Btn_send");
        h.StepUntil(() => Last<protocol.v2.PlayerSendAllServerMsgRequest>(h).msg == "<color=#e70012>再见</color>", 2);
        Assert.False(h.Has("MessageBox(Clone)"));
    }

    // Room 77 "夜房" (9 players): the enter answer with state 0, then the room info.
    static readonly string Room77 = R("ENTER_ROOM_REQUEST EnterRoomRequest", "ENTER_ROOM_ANSWER", "EnterRoomAnswer", @"{""state"":0,""roomId"":77}") + ","
        + R("GET_ROOM_INFO_REQUEST", "GET_ROOM_INFO_ANSWER", "GetRoomInfoAnswer", @"{""room"":{""baseInfo"":{""roomId"":77,""name"":""夜房"",""roomType"":9,""isShow"":true,""moldType"":""LIST_9_Q"",
""jobs"":[{""key"":1,""value"":3}]},""sitNumMap"":[{""key"":1,""value"":0}],""roles"":[]}}") + ","
        + R("EXIT_ROOM_REQUEST", "EXIT_ROOM_ANSWER", "ExitRoomAnswer", @"{""state"":0}");

    // Friends alice (online, in room 77), bob (online, in no room) and dave (offline), and carol's application a1.
    static readonly string Friends = "," + @"{""command"":""PLAYER_FREIND_INFO_SYNC"",""type"":""PlayerFreindInfoSync"",""body"":{""friends"":[
{""uid"":2,""name"":""alice"",""online"":true,""roomId"":77,""wins"":5},{""uid"":3,""name"":""bob"",""online"":true},{""uid"":5,""name"":""dave""}]}},
{""command"":""PLAYER_APPLY_FREIND_INFO_SYNC"",""type"":""PlayerApplyFreindInfoSync"",""body"":{""applys"":[{""id"":""a1"",""uid"":4,""name"":""carol""}]}}";

    [Fact]
    public void J26_FriendListApplicationsFollowAndInvites()
    {
        const string list = "FriendUI/ListView/grid";
        using var h = Lobby(Room77 + "," + R("HANDLE_APPLY_FRIEND_REQUST HandleApplyFriendRequst", "HANDLE_APPLY_FRIEND_ANSWER", "HandleApplyFriendAnswer", @"{""type"":""H_S_FOR_HANDLE"",""agree"":true,""id"":""a1""}",
            "REMOVE_APPLY_FREIND_INFO_NOTIFY", "RemoveApplyFreindInfoNotify", @"{""id"":""a1""}", "NEW_FREIND_INFO_NOTIFY", "NewFreindInfoNotify", @"{""friend"":{""uid"":4,""name"":""carol"",""online"":true}}") + ","
            + R("INVITE_FRIEND_TO_ROOM_REQUST InviteFriendToRoomRequst", "INVITE_FRIEND_TO_ROOM_ANSWER", "InviteFriendToRoomAnswer", @"{""type"":""I_F_BY_NOT_ONLINE""}"), Friends);
        // erin's application arrives before the friends screen opens and still shows under
        // applications.
        h.Server.Push("NEW_APPLY_FREIND_INFO_NOTIFY", "NewApplyFreindInfoNotify", @"{""apply"":{""id"":""a2"",""uid"":6,""name"":""erin""}}");
        h.Tap("MainUI/Comp_BottonUI/Btn_Friends");
        h.StepUntil(() => h.Has("FriendUI/Comp_friend/Comp_friendNum/Lbl_friendNum") && h.Text("FriendUI/Comp_friend/Comp_friendNum/Lbl_friendNum") == "3/100");
        // dave is offline, so his row has the offline button instead of follow.
        Assert.True(h.Has(h.RowShowing(list, "dave") + "/Comp_Buttons/Btn_offLine") && !h.Has(h.RowShowing(list, "dave") + "/Comp_Buttons/Btn_follow"));
        // From the lobby an invite is refused without a request, and bob, who is in no room,
        // cannot be followed.
        h.Tap(h.RowShowing(list, "alice") + "/Comp_Buttons/Btn_invite");
        See(h, "你不在房间中，无法邀请好友");
        Assert.Null(Last<protocol.v2.InviteFriendToRoomRequst>(h));
        h.Tap(h.RowShowing(list, "bob") + "/Comp_Buttons/Btn_follow");
        See(h, "此玩家不在房间内");

        h.Tap("FriendUI/Comp_topContent/Comp_pageButton/Btn_applyFriend");
        Assert.True(h.Has(h.RowShowing(list, "erin")));
        // Accepting carol sends a1 with agree. The answer's notices remove her application and add
        // her as a friend, giving 4/100.
        h.Tap(h.RowShowing(list, "carol") + "/Comp_Buttons/Btn_accept");
        See(h, "处理成功");
        var handle = Last<protocol.v2.HandleApplyFriendRequst>(h);
        Assert.Equal(("a1", true), (handle.id, handle.agree));
        h.StepUntil(() => !h.Screen.Contains("\"carol\""), 2);
        h.Tap("FriendUI/Comp_topContent/Comp_pageButton/Btn_friend");
        h.StepUntil(() => h.Text("FriendUI/Comp_friend/Comp_friendNum/Lbl_friendNum") == "4/100", 2);

        // Following alice, who is in room 77, sends an enter request for 77 and opens that room.
        h.Tap(h.RowShowing(list, "alice") + "/Comp_Buttons/Btn_follow");
        h.StepUntil(() => h.Has("RoomUI/Comp_topUI/Lbl_roomName") && h.Text("RoomUI/Comp_topUI/Lbl_roomName") == "夜房(77)");
        Assert.Equal(77, Last<protocol.v2.EnterRoomRequest>(h).roomId);
        h.Tap("RoomUI/Comp_topUI/Btn_more");
        h.Tap("RoomUI/Comp_friendInvite/Comp_more/Img_more/Btn_friend");
        See(h, "Lbl_name \"bob\"");
        // Inside the room bob can be invited. The I_F_BY_NOT_ONLINE answer is prompted and his row
        // switches to the invited button.
        h.Tap(h.RowShowing(list, "bob") + "/Comp_Buttons/Btn_invite");
        See(h, "邀请玩家不在线");
        Assert.Equal(3, Last<protocol.v2.InviteFriendToRoomRequst>(h).uid);
        Assert.True(h.Has(h.RowShowing(list, "bob") + "/Comp_Buttons/Btn_invited"));
        h.Tap("FriendUI/Comp_topUI/Btn_back");

        // An invite from uid 3 is shown with bob's name from the friend list. Accepting warns that
        // leaving this room loses the game prompts, and a second OK enters room 88 with code c88.
        h.Server.Push("INVITE_FRIEND_TO_ROOM_NOTIFY", "InviteFriendToRoomNotify", @"{""fromUid"":3,""roomId"":88,""inviteCode"":""c88""}");
        See(h, "你的好友bob邀请你进入房间");
        h.Tap(Ok);
        See(h, "退出房间将会失去对局提示信息");
        h.Tap(Ok);
        h.StepUntil(() => Last<protocol.v2.EnterRoomRequest>(h).roomId == 88);
        Assert.Equal("c88", Last<protocol.v2.EnterRoomRequest>(h).inviteCode);
    }

    /// <summary>
    /// An album answer with no photos, so the photo tap finds nothing to show.
    /// </summary>
    const string Album = @"{""path"":""/photo/"",""body"":{""state"":""SUCCESS"",""result"":{""imgs"":[],""urlMapper"":{}}}}";

    [Fact]
    public void J27_OwnAndOthersProfilesAlbumAddAndDelete()
    {
        const string p = "PersionalInfoUI/", top = p + "Img_content/Comp_top/";
        using var h = Lobby(R("PLAYER_PERSONAL_DETAILS_REQUST PlayerPersonalDetailsRequst", "PLAYER_PERSONAL_DETAILS_ANSWER", "PlayerPersonalDetailsAnswer",
            @"{""info"":{""uid"":2,""name"":""alice"",""sex"":0,""vipLevel"":1,""birthday"":946684800,""province"":""北京市|北京"",""signature"":""你好"",""career"":{""ronda"":4}}}") + ","
            + R("DELETE_FRIEND_REQUST DeleteFriendRequst", "DELETE_FRIEND_ANSWER", "DeleteFriendAnswer", @"{""success"":true}", "DELETE_FREIND_INFO_NOTIFY", "DeleteFreindInfoNotify", @"{""uid"":2}") + ","
            + R("APPLY_FRIEND_REQUST ApplyFriendRequst", "APPLY_FRIEND_ANSWER", "ApplyFriendAnswer", @"{""type"":""F_BY_IN_APPLY""}"), Friends, Album);
        h.Tap("MainUI/Comp_topUI/Btn_person");
        // On one's own profile the ID is uid 1. The photo tap waits for the album POST, then
        // offers an upload since the album is empty.
        h.StepUntil(() => h.Has(top + "Lbl_uid") && h.Text(top + "Lbl_uid") == "ID:1");
        Assert.Equal("tester", h.Text(top + "Img_name/Lbl_name"));
        h.StepUntil(() => h.Server.Posts.Count > 0, 2);
        h.Step(0.1f);
        h.Tap(top + "Img_Photo");
        See(h, "暂未上传照片，是否立即上传");
        h.Tap("MessageBox(Clone)/Comp_Btn/CancelButton");
        h.Tap(p + "Comp_TopUI/Btn_back");
        h.StepUntil(() => !h.Has("PersionalInfoUI"), 2);

        h.Tap("MainUI/Comp_BottonUI/Btn_Friends");
        See(h, "Lbl_name \"alice\"");
        h.Tap(h.RowShowing("FriendUI/ListView/grid", "alice"));
        h.StepUntil(() => h.Has(top + "Img_name/Lbl_name") && h.Text(top + "Img_name/Lbl_name") == "alice");
        Assert.Equal(2, Last<protocol.v2.PlayerPersonalDetailsRequst>(h).uid);
        // alice's details are for uid 2. Birthday 946684800 is 2000-01-01 00:00 UTC, and the
        // province "北京市|北京" shows only its part before '|'. As a friend she has no apply button.
        Assert.Equal(("北京市", "2000.01.01", "你好"), (h.Text(top + "Comp_VipBox/Lbl_province"), h.Text(top + "Comp_VipBox/Lbl_birthday"), h.Text(top + "Img_signature/Lbl__signature")));
        Assert.False(h.Has(p + "Comp_TopUI/Comp_other/Btn_applyFriend"));
        h.Step(0.1f);
        h.Tap(top + "Img_Photo");
        See(h, "对方暂未上传照片");
        // Deleting asks first and sends uid 2. After the delete notice the profile closes and two
        // friends remain.
        h.Tap(p + "Comp_TopUI/Comp_other/Btn_deleteFriend");
        See(h, "是否删除该好友");
        h.Tap(Ok);
        h.StepUntil(() => Last<protocol.v2.DeleteFriendRequst>(h)?.uid == 2 && !h.Has("PersionalInfoUI"), 2);
        See(h, "Lbl_friendNum \"2/100\"");
        Assert.True(h.Has("FriendUI/ListView/grid/item(Clone)[2]") && !h.Has("FriendUI/ListView/grid/item(Clone)[3]"), h.Screen);
        Assert.DoesNotContain("Lbl_name \"alice\"", h.Screen);

        // carol's album holds one photo: the photo tap opens it.
        h.Server.Rules.Web.Insert(0, GameServer.Rules.Parse(@"{""web"":[{""path"":""/photo/"",""body"":{""state"":""SUCCESS"",""result"":{""imgs"":[{""id"":""5"",""uid"":4,""urlType"":""a"",""rootPath"":""p/5.jpg"",""isPass"":1}],""urlMapper"":{""a"":""http://127.0.0.1:7702/""}}}}]}").Web[0]);
        int albums = h.Server.Posts.Count(x => x.Path == "/photo/");
        h.Tap("FriendUI/Comp_topContent/Comp_pageButton/Btn_applyFriend");
        h.Tap(h.RowShowing("FriendUI/ListView/grid", "carol"));
        h.WaitFor(p + "Comp_TopUI/Comp_other/Btn_applyFriend");
        h.StepUntil(() => h.Server.Posts.Count(x => x.Path == "/photo/") > albums, 2);
        h.Step(0.1f);
        h.Tap(top + "Img_Photo");
        h.WaitFor(p + "Comp_photo/Comp_Texture/grid/RawImageItem(Clone)");
        // carol is not a friend, so the apply button shows. The F_BY_IN_APPLY answer gives the
        // already-applied prompt.
        h.Tap(p + "Comp_TopUI/Comp_other/Btn_applyFriend");
        See(h, "该玩家已经在你的申请列表中");
        Assert.Equal(4, Last<protocol.v2.ApplyFriendRequst>(h).uid);
    }

    [Fact]
    public void J28_RenamePaidBirthdayPlaceFromCitydataSignatureAndSave()
    {
        const string r = "RedactInfoUI/", info = r + "Comp_content/content/Comp_persionInfo/", tip = r + "Comp_tooltip/";
        using var h = Lobby(R("PLAYER_MODIFY_NAME_REQUEST PlayerModifyNameRequest", "PLAYER_MODIFY_NAME_ANSWER", "PlayerModifyNameAnswer", @"{""isSuccess"":true,""name"":""新名""}") + ","
            + R("PLAYER_EDIT_INFORMATION_REQUEST PlayerEditInformationRequest", "PLAYER_EDIT_INFORMATION_ANSWER", "PlayerEditInformationAnswer",
                @"{""state"":0,""birthday"":0,""province"":""深圳市|广东"",""signature"":""狼人杀""}"), "",
            Album + @",{""path"":""/geocoder"",""body"":{""status"":""OK"",""result"":{""addressComponent"":{""province"":""浙江"",""city"":""杭州市""}}}}");
        System.IO.File.WriteAllText(EngineHost.AndroidSettingsPath, "location=30.25,120.5"); // the phone's GPS fix: no place stored yet, so the geocoder names it
        h.Tap("MainUI/Comp_topUI/Btn_person");
        h.WaitFor("PersionalInfoUI/Comp_TopUI/Comp_Self/Btn_redact");
        h.StepUntil(() => h.Server.Posts.Count > 0, 2);
        h.Step(0.1f);
        h.Tap("PersionalInfoUI/Comp_TopUI/Comp_Self/Btn_redact");
        h.WaitFor(info + "Btn_name");
        See(h, "地点为杭州市");
        // With no rename cards, an empty name is refused and a new name costs 20 after a prompt.
        // The answer's name then reaches the lobby label.
        h.Tap(info + "Btn_name");
        See(h, "拥有改名卡:0");
        h.Tap(tip + "Btn_confirm");
        See(h, "角色名不能为空");
        h.Type(tip + "Input_name", "新名");
        h.Tap(tip + "Btn_confirm");
        See(h, "改名卡需要消耗 金水20");
        h.Tap(Ok);
        h.StepUntil(() => Last<protocol.v2.PlayerModifyNameRequest>(h)?.name == "新名", 2);
        See(h, "修改昵称成功");
        h.StepUntil(() => h.Text("MainUI/Comp_topUI/Lbl_name") == "新名", 2);

        h.Tap(info + "Btn_birthday");
        See(h, "Child0 \"1990年\"");
        // The year wheel offers 1990 first. Dragging to 1990 and May gives a field starting
        // "1990.5.".
        EngineHost.Drag(h.Showing("ListView_year", "1990年"));
        EngineHost.Drag(h.Showing("ListView_month", "5月"));
        h.Step(0.1f);
        h.Tap(r + "Comp_birthday/Btn_accomplish");
        h.StepUntil(() => EngineHost.Resolve(info + "Btn_birthday").GetComponent<UnityEngine.UI.InputField>().text.StartsWith("1990.5."), 2);
        // The place picker accepted as it opens keeps the place its wheels show (the geocoded place is not in the city data: the first one).
        h.Tap(info + "Btn_province");
        h.Step(0.1f);
        h.Tap(r + "Comp_province/Btn_accomplish");
        Assert.Equal("北京市", h.Input(info + "Btn_province"));
        h.Tap(info + "Btn_province");
        // Choosing 广东 refills the city wheel with 深圳市 first. The place is sent as "city|province".
        EngineHost.Drag(h.Showing("ListView_province", "广东"));
        See(h, "Child0 \"深圳市\"");
        EngineHost.Drag(h.Showing("ListView_city", "深圳市"));
        h.Step(0.1f);
        h.Tap(r + "Comp_province/Btn_accomplish");
        // A 47-character signature is refused on save.
        h.Type(info + "Input_signature", new string('长', 47));
        h.Tap(r + "Comp_title/Btn_SaveInfo");
        See(h, "保存失败,个性签名超出长度");
        h.Type(info + "Input_signature", "狼人杀");
        h.Tap(r + "Comp_title/Btn_SaveInfo");
        See(h, "保存成功");
        var edit = Last<protocol.v2.PlayerEditInformationRequest>(h);
        Assert.Equal(("深圳市|广东", "狼人杀"), (edit.province, edit.signature));
        // 641520000 and 644198400 are 1990-05-01 and 1990-06-01 at 00:00 UTC, so any day the day
        // wheel was left on passes.
        Assert.InRange(edit.birthday, 641520000, 644198400); // in May 1990

        // Photos: an empty slot opens the phone's gallery, its pick is cropped and uploaded, the answer's photo fills the slot, and delete posts its id.
        const string slots = r + "Comp_content/content/Comp_uploadTexture";
        // A 3-byte file stands for the gallery pick named in the phone settings. The crop view
        // must show its texture before choosing.
        System.IO.File.WriteAllBytes(Application.persistentDataPath + "/pick.png", new byte[] { 1, 2, 3 });
        System.IO.File.WriteAllText(EngineHost.AndroidSettingsPath, "photo=pick.png");
        h.Server.Rules.Web.AddRange(GameServer.Rules.Parse(@"{""web"":[{""path"":""/photo/upload"",""body"":{""state"":""SUCCESS"",""result"":{""imgs"":[{""id"":""7"",""uid"":1,""urlType"":""a"",""rootPath"":""p/7.jpg"",""isPass"":0}],""urlMapper"":{""a"":""http://127.0.0.1:7702/""}}}},{""path"":""/photo/delete"",""body"":""ok""}]}").Web);
        h.Tap(slots + "/Child0");
        h.StepUntil(() => h.Has(r + "Comp_ScrollView") && EngineHost.Resolve(r + "Comp_ScrollView/Viewport/Content").GetComponent<UnityEngine.UI.RawImage>().texture != null, 2);
        h.Tap(r + "Btn_choose");
        // The upload answer's photo 7 has isPass 0, so the first slot shows Img_shenhe and not
        // Img_notpass. The uid field is 1, and the file field holds the cropped image, reported as
        // 0 bytes.
        h.StepUntil(() => h.Has(slots + "/Child0/Img_shenhe") && !h.Has(slots + "/Child0/Img_notpass"), 5);
        var up = h.Server.Posts.Last(x => x.Path == "/photo/upload");
        Assert.Equal(("1", "<file 0 bytes>"), (up.Fields["uid"], up.Fields["file"]));
        // Deleting from the slot's photo view posts id 7 and empties the slot.
        h.Tap(slots + "/Child0");
        h.Tap(r + "Comp_Photo/Btn_deleteTexture");
        h.StepUntil(() => !h.Has(slots + "/Child0/Img_shenhe"), 5);
        Assert.Contains("\"id\":\"7\"", h.Server.Posts.Last(x => x.Path == "/photo/delete").Body);
    }
}
