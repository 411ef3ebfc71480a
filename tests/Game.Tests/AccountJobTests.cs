// Jobs J05-J10 and J43 from the start: phone account, guest, WeChat/QQ and the channel platforms up to the lobby,
// resuming the last account after a restart, and binding a guest to a phone number.
using System.IO;
using protocol.v2;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game through its sign-in screens by control paths and checks what the fake servers
/// received: the newest LoginRequest as "user ssoType" and the newest POST body per web path. Rules
/// passed to Rules go ahead of the lobby and phone rules, so a test can refuse a call the defaults
/// would answer. Restart carries only PlayerPrefs.txt into a fresh harness, so a last-login panel,
/// stored token or guest id must come from those prefs. Android writes the phone settings that a
/// sign-in reads, before the tap that starts it.
/// </summary>
[Collection("Engine")]
public class AccountJobTests
{
    const string Web = @"{""path"":""/phone/login"",""body"":{""state"":""OK"",""token"":""tok-1"",""verifyUrl"":""http://v/1""}},
 {""path"":""/phone/sendregistercode"",""body"":""OK""},{""path"":""/phone/verifyregistercode"",""body"":{""state"":""OK"",""id"":""7""}},
 {""path"":""/phone/sendregisterinfo"",""body"":""OK""},{""path"":""/phone/sendmodifycode"",""body"":""OK""},
 {""path"":""/phone/verifymodifycode"",""body"":{""state"":""OK"",""id"":""8""}},{""path"":""/phone/sendmodifyinfo"",""body"":""OK""}";
    /// <summary>
    /// Acc is the phone login panel. F is one form reused for registering, resetting a password and
    /// binding a phone, told apart by its title label.
    /// </summary>
    const string Acc = "AccountloginUI/Comp_login/Comp_phonelogin/", F = "AccountloginUI/Comp_forgetPass/";
    /// <summary>
    /// Pick is the account picker of a first start. Last is the panel shown after Restart when an
    /// account was saved.
    /// </summary>
    const string Pick = "LoginUI/Comp_selectaccount/", Last = "LoginUI/Comp_lastlogin/";
    // The remote config with guest login off, as WeChat and QQ sign-in need.
    const string NoGuest = @"{""path"":""/GameConfigAndroid/GameConfig.txt"",""body"":{""1.0.0"":{""openGuestLogin"":false}}}," + Web;

    // The lobby rules with the phone web rules; game and web rules of a test go first (the first match answers).
    static string Rules(string game = "", string web = Web) => "{\"game\":[" + game + GameHarness.LobbyGame + "],\"web\":[" + web + "]}";
    /// <summary>
    /// Builds a LOGIN_REQUEST rule whose LoginAnswer has the given state and carries ext as
    /// extParameter. It ends in a comma because Rules puts it ahead of the lobby rules, where it
    /// answers first. With an ext holding refresh_token rt-1, the next start sends
    /// refreshToken=rt-1. A state of 1 is a refused login.
    /// </summary>
    static string Login(string ext, int state = 0) => @"{""command"":""LOGIN_REQUEST"",""type"":""LoginRequest"",""replies"":[{""command"":""LOGIN_ANSWER"",
 ""type"":""LoginAnswer"",""body"":{""state"":" + state + @",""sessionId"":""session-1"",""extParameter"":""" + ext + @""",""worldInfo"":{""ip"":""127.0.0.1"",""port"":7701}}}]},";

    /// <summary>
    /// A sign-in only reaches the server list. The LoginRequest follows the tap on its enter
    /// button, as the empty-SDK test shows by tapping it by hand before the refusal. The lobby name
    /// label marks arrival.
    /// </summary>
    static void Enter(GameHarness h)
    {
        h.WaitFor("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        h.Step(0.1f);
        h.Tap("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        h.WaitFor("MainUI/Comp_topUI/Lbl_name");
    }

    static void Shows(GameHarness h, string text) => GameHarness.See(h, text, 10);

    // The phone stand-in's settings, "key=value" lines separated by '|'.
    static void Android(string lines)
    {
        // '|' stands for a line break so one InlineData string can hold several settings. For
        // example, "YiJieLogin=yj-sess,yj-uin|GetChannelId={c-9}" becomes two lines. Each call
        // replaces the whole file.
        File.WriteAllText(EngineHost.AndroidSettingsPath, lines.Replace('|', '\n'));
    }

    // The last LoginRequest as "user ssoType", and the body of the last POST to a path.
    static string User(GameHarness h)
    {
        // The server adds to Received while the test reads it, hence the lock. The result is null
        // when no LoginRequest has arrived, which the refused cases assert.
        lock (h.Server.Received)
        {
            var m = (LoginRequest)h.Server.Received.FindLast(f => f.Message is LoginRequest)?.Message;
            return m == null ? null : m.user + " " + m.ssoType;
        }
    }
    // The phone form's code and both passwords, then OK.
    static void Submit(GameHarness h, string code, string pw, string sure)
    {
        h.Type(F + "Input_code", code);
        h.Type(F + "Input_Password", pw);
        h.Type(F + "Input_surePassword", sure);
        h.Tap(F + "OKButton");
    }
    /// <summary>
    /// Gives null when no POST has been made to the path, which shows that a field check stopped
    /// the request.
    /// </summary>
    static string Posted(GameHarness h, string path) { lock (h.Server.Posts) return h.Server.Posts.FindLast(p => p.Path == path)?.Body; }

    // Quits the app (h is disposed) and starts it again with the same saved PlayerPrefs; other stored files are fresh.
    static GameHarness Restart(GameHarness h, string rules, PlatformNameEnum platform = PlatformNameEnum.Normal_Platfrom)
    {
        // The prefs are read before Dispose and written back after the new harness exists but
        // before StartToLogin, so the new start finds them. CreateDirectory makes sure the folder
        // is there for the write.
        string prefs = File.ReadAllText(Path.Combine(EngineHost.PersistentDataPath, "PlayerPrefs.txt"));
        h.Dispose();
        var n = new GameHarness(rules, platform);
        Directory.CreateDirectory(EngineHost.PersistentDataPath);
        File.WriteAllText(Path.Combine(EngineHost.PersistentDataPath, "PlayerPrefs.txt"), prefs);
        n.StartToLogin();
        return n;
    }

    /// <summary>
    /// By default this types a valid 11-digit phone and a 6-character alphanumeric password. It
    /// stops at the login tap, so callers either check a field hint or go on with Enter.
    /// </summary>
    static GameHarness PhoneLogin(string rules, string phone = "13800000001", string pw = "abc123")
    {
        var h = new GameHarness(rules, PlatformNameEnum.Normal_Platfrom);
        h.StartToLogin();
        h.Tap(Pick + "Btn_phonelogin");
        h.WaitFor(Acc + "Btn_login");
        h.Type(Acc + "Input_account", phone);
        h.Type(Acc + "Input_password", pw);
        h.Tap(Acc + "Btn_login");
        return h;
    }

    [Fact]
    public void J05_PhoneLoginChecksTheFieldsThenLogsInWithTheWebToken()
    {
        using var h = PhoneLogin(Rules(), "1380000000");
        Assert.Equal("*手机号为11位字符", h.Text(Acc + "Input_account/Lbl_hintsccount"));
        // "abc12" fails on length and "abc12!" on its '!'. Each failure also empties the password
        // field.
        foreach (var (pw, hint) in new[] { ("abc12", "*密码必须6位字符以上"), ("abc12!", "*密码仅包含字母和数字") })
        {
            h.Type(Acc + "Input_account", "13800000001");
            h.Type(Acc + "Input_password", pw);
            h.Tap(Acc + "Btn_login");
            Assert.Equal(hint, h.Text(Acc + "Input_password/Lbl_hintpassword"));
            Assert.Equal("", h.Input(Acc + "Input_password"));
        }
        Assert.Null(Posted(h, "/phone/login"));
        h.Type(Acc + "Input_password", "abc123");
        h.Tap(Acc + "Btn_login");
        Enter(h);
        Assert.Equal(@"{""pw"":""abc123"",""phone"":""13800000001""}", Posted(h, "/phone/login"));
        // The user is the web login's token and verifyUrl in query form, with ssoType OP.
        Assert.Equal("token=tok-1&verifyUrl=http://v/1 OP", User(h));
        Assert.Equal("tester", h.Text("MainUI/Comp_topUI/Lbl_name"));
    }

    [Theory]
    [InlineData(200, @"{\""state\"":\""密码错误\""}", "密码错误")]
    [InlineData(500, "", "请检查网络是否连接")]
    public void J05_PhoneLoginRefusedOrUnreachableIsPrompted(int status, string body, string prompt)
    {
        // The body is given as a JSON string. A 200 whose state is not OK prompts that state's
        // text, and a 500 with an empty body gives the network prompt. Either way no LoginRequest
        // is sent.
        using var h = PhoneLogin(Rules(web: @"{""path"":""/phone/login"",""status"":" + status + @",""body"":""" + body + @"""}"));
        Shows(h, prompt);
        Assert.True(h.Has(Acc + "Btn_login"), h.Screen);
        Assert.Null(User(h));
    }

    [Fact]
    public void J06_RegisterSendsCodeCountsDownVerifiesAndLogsIn()
    {
        using var h = new GameHarness(Rules(), PlatformNameEnum.Normal_Platfrom);
        h.StartToLogin();
        h.Tap(Pick + "Btn_phonelogin");
        h.Tap(Acc + "Btn_register");
        Assert.Equal("手机账号注册", h.Text(F + "Img_title/Lbl_titleName"));
        h.Type(F + "Input_phone", "13800000002");
        h.Tap(F + "Input_phone/Btn_getcode");
        // Sending starts a 60 s countdown that hides the button. After 30 s the label reads 29 to
        // 31, allowing for step timing, and the button is back within 32 s with a new label.
        Assert.Equal("60", h.Text(F + "Input_phone/Img_againgetcode/Lbl_time"));
        Assert.False(h.Has(F + "Input_phone/Btn_getcode"));
        Shows(h, "发送成功");
        Assert.Equal(@"{""phone"":""13800000002""}", Posted(h, "/phone/sendregistercode"));
        h.Step(30);
        Assert.InRange(int.Parse(h.Text(F + "Input_phone/Img_againgetcode/Lbl_time")), 29, 31);
        h.WaitFor(F + "Input_phone/Btn_getcode", 32);
        Assert.Equal("重新获取", h.Text(F + "Input_phone/Btn_getcode/Child0"));
        // A 5-digit code fails the code check and a different confirmation fails the match check,
        // both before any verify request.
        foreach (var (code, sure, label, hint) in new[] { ("12345", "abc123", "Input_code/Lbl_hintcode", "*验证码为6位字符"),
            ("123456", "abc124", "Input_surePassword/Lbl_hintsurePassword", "两次密码输入不一致") })
        {
            Submit(h, code, "abc123", sure);
            Assert.Equal(hint, h.Text(F + label));
        }
        Assert.Null(Posted(h, "/phone/verifyregistercode"));
        // The code field still holds 123456 from the last Submit, so only the passwords are typed.
        h.Type(F + "Input_Password", "abc123");
        h.Type(F + "Input_surePassword", "abc123");
        h.Tap(F + "OKButton");
        Shows(h, "注册成功");
        Enter(h);
        // Verify posts the code, register info uses the id 7 from the verify answer, and the login
        // posts the new password.
        Assert.Equal(@"{""phone"":""13800000002"",""code"":""123456""}", Posted(h, "/phone/verifyregistercode"));
        Assert.Equal(@"{""id"":""7"",""pw"":""abc123"",""phone"":""13800000002""}", Posted(h, "/phone/sendregisterinfo"));
        Assert.Equal(@"{""pw"":""abc123"",""phone"":""13800000002""}", Posted(h, "/phone/login"));
    }

    [Fact]
    public void J06_ResetPasswordFillsTheLoginFieldsAndRefusalsArePrompted()
    {
        // This rule goes ahead of Web, so the modify info POST gets a refusal text. The text is
        // prompted and the code field is emptied.
        using var h = new GameHarness(Rules(web: @"{""path"":""/phone/sendmodifyinfo"",""body"":""验证码过期""}," + Web), PlatformNameEnum.Normal_Platfrom);
        h.StartToLogin();
        h.Tap(Pick + "Btn_phonelogin");
        h.Tap(Acc + "Btn_forgetPass");
        Assert.Equal("密码找回", h.Text(F + "Img_title/Lbl_titleName"));
        h.Type(F + "Input_phone", "13800000003");
        h.Tap(F + "Input_phone/Btn_getcode");
        Shows(h, "发送成功");
        Submit(h, "654321", "xyz789", "xyz789");
        Shows(h, "验证码过期");
        Assert.Equal("", h.Input(F + "Input_code"));
        // Swapping in the default rules lets the same submit pass. Success closes the form and
        // fills the login fields with the phone and new password.
        h.Server.Rules = GameServer.Rules.Parse(Rules());
        Submit(h, "654321", "xyz789", "xyz789");
        Shows(h, "修改密码成功");
        Assert.False(h.Has(F + "OKButton"));
        Assert.Equal("13800000003", h.Input(Acc + "Input_account"));
        Assert.Equal("xyz789", h.Input(Acc + "Input_password"));
        Assert.Equal(@"{""phone"":""13800000003"",""code"":""654321""}", Posted(h, "/phone/verifymodifycode"));
        Assert.Equal(@"{""id"":""8"",""pw"":""xyz789"",""phone"":""13800000003""}", Posted(h, "/phone/sendmodifyinfo"));
    }

    [Fact]
    public void J07_GuestLoginCreatesItsIdOnceAndReusesIt()
    {
        using var h = new GameHarness(Rules(), PlatformNameEnum.Normal_Platfrom);
        h.StartToLogin();
        h.Tap(Pick + "Btn_visitorsLogin");
        h.Tap("VisitorsLoginTips/Comp_Btn/CancelButton");
        h.Step(0.5f);
        Assert.False(h.Has("VisitorsLoginTips"));
        Assert.Null(User(h));
        h.Tap(Pick + "Btn_visitorsLogin");
        h.Tap("VisitorsLoginTips/Comp_Btn/OkButton");
        Enter(h);
        string first = User(h);
        Assert.Matches("^username=[0-9a-f]+ YOUKE$", first);
        // Only PlayerPrefs survive Restart, so getting the same id back proves the id is kept
        // there. The guest tip still comes before signing in.
        using var h2 = Restart(h, Rules());
        Assert.Equal("tester", h2.Text(Last + "Img_account/Lbl_name"));
        h2.Tap(Last + "Btn_loginGame");
        h2.Tap("VisitorsLoginTips/Comp_Btn/OkButton");
        Enter(h2);
        Assert.Equal(first, User(h2));
    }

    [Theory]
    [InlineData("Btn_weixinlogin", "WeChatSdkLogin=wx-code", @"{\""refresh_token\"":\""rt-1\""}",
        "code=wx-code&refreshToken= WX", "code=&refreshToken=rt-1 WX")]
    [InlineData("Btn_qqlogin", "ShareSdkQQLogin=qq-key,qq-id", "",
        "openkey=qq-key&openid=qq-id&pf=openmobile_android&userip=127.0.0.1 QQ", "openkey=qq-key&openid=qq-id&pf=openmobile_android&userip=127.0.0.1 QQ")]
    public void J08_WeChatAndQQSignInThroughThePhoneThenFromTheStoredToken(string button, string android, string ext, string user, string stored)
    {
        // NoGuest turns guest login off, and the Android line is the SDK's answer. WeChat first
        // sends its code with an empty refreshToken, then after Restart only the rt-1 kept from
        // the answer's ext. QQ has no ext and repeats its key and id.
        using var h = new GameHarness(Rules(Login(ext), NoGuest), PlatformNameEnum.Normal_Platfrom);
        Android(android);
        h.StartToLogin();
        h.Tap(Pick + button);
        Enter(h);
        Assert.Equal(user, User(h));
        using var h2 = Restart(h, Rules());
        h2.Tap(Last + "Btn_loginGame");
        Enter(h2);
        Assert.Equal(stored, User(h2));
        // The second sign-in runs from stored values, and the log holds no "Login()" line.
        Assert.DoesNotContain("Login()", h2.Log.ToString());
    }

    [Fact]
    public void J08_EmptySdkAnswerOnlyLogsAndRefusedLoginForgetsTheToken()
    {
        using var h = new GameHarness(Rules(Login("", 1), NoGuest), PlatformNameEnum.Normal_Platfrom);
        Android("ShareSdkQQLogin=");
        h.StartToLogin();
        h.Tap(Pick + "Btn_qqlogin");
        h.StepUntil(() => h.Log.ToString().Contains("平台授权失败"), 5);
        Assert.Null(User(h));
        Android("WeChatSdkLogin=wx-code");
        // The refresh token is stored directly, so the WeChat sign-in sends rt-old with an empty
        // code instead of wx-code. The state 1 answer is prompted and the token is cleared.
        PlayerPrefs.SetString("refreshToken", "rt-old");
        h.Step(2);
        h.Tap(Pick + "Btn_weixinlogin");
        h.WaitFor("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        h.Step(0.1f);
        h.Tap("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        Shows(h, "登录验证失败");
        Assert.Equal("code=&refreshToken=rt-old WX", User(h));
        Assert.Equal("", PlayerPrefs.GetString("refreshToken"));
    }

    /// <summary>
    /// Each row's settings give that platform's SDK answer and its user string. For YiJie, session
    /// yj-sess, uin yj-uin and channel "{c-9}" give sdk=c9, an empty app and ssoType YJ. IxvoDor's
    /// uid does not appear in the user.
    /// </summary>
    [Theory]
    [InlineData(PlatformNameEnum.YIJIE_Platfrom, "YiJieLogin=yj-sess,yj-uin|GetChannelId={c-9}", "app=&sdk=c9&uin=yj-uin&sess=yj-sess YJ")]
    [InlineData(PlatformNameEnum.JinLi_Platfrom, "JinLiLogin=jl-token", "jl-token JINLI")]
    [InlineData(PlatformNameEnum.XiaoMi_Platfrom, "XiaoMiLogin=xm-token", "xm-token XIAOMI")]
    [InlineData(PlatformNameEnum.IxvoDor_Platform, "IxvoDorLogin=ix-token,ix-uid", "token=ix-token WSSDK")]
    public void J09_EachChannelPlatformSignsInWithItsOwnValidationAndLogsOut(PlatformNameEnum platform, string android, string user)
    {
        using var h = new GameHarness(Rules(), platform);
        Android(android);
        h.StartToLogin();
        // Channel platforms sign in from one button on the login screen, not from the account
        // picker.
        h.Tap("LoginUI/OKButton");
        Enter(h);
        Assert.Equal(user, User(h));
        h.Tap("MainUI/.../Btn_setting");
        h.Tap("SettingUI/.../Btn_backAccount");
        h.WaitFor("LoginUI/Lbl_version", 5);
        Assert.False(h.Has("MainUI"));
    }

    [Fact]
    public void J10_ResumeThePhoneAccountWithTheSavedPasswordOrPromptWhenItFails()
    {
        using var h = PhoneLogin(Rules());
        Enter(h);
        using var h2 = Restart(h, Rules());
        Assert.Equal("tester", h2.Text(Last + "Img_account/Lbl_name"));
        h2.Tap(Last + "Btn_loginGame");
        Enter(h2);
        // After Restart the saved phone and password are posted again without being typed.
        Assert.Equal(@"{""pw"":""abc123"",""phone"":""13800000001""}", Posted(h2, "/phone/login"));
        // Here the web login refuses. The stored sign-in fails with its own prompt, leaves both
        // login fields empty and shows the phone login form.
        using var h3 = Restart(h2, Rules(web: @"{""path"":""/phone/login"",""body"":{""state"":""密码错误""}}"));
        h3.Tap(Last + "Btn_loginGame");
        Shows(h3, "自动登录失效，请重新登录");
        Assert.Equal("", h3.Input(Acc + "Input_account") + h3.Input(Acc + "Input_password"));
        Assert.True(h3.Has(Acc + "Btn_login"));
    }

    [Fact]
    public void J10_SwitchAccountClearsTheTokensAndShowsThePicker()
    {
        using var h = new GameHarness(Rules(Login(@"{\""refresh_token\"":\""rt-1\""}"), NoGuest), PlatformNameEnum.Normal_Platfrom);
        Android("WeChatSdkLogin=wx-code");
        h.StartToLogin();
        h.Tap(Pick + "Btn_weixinlogin");
        Enter(h);
        using var h2 = Restart(h, Rules(web: NoGuest));
        Android("WeChatSdkLogin=wx-code");
        // Switching clears the stored refresh token and user name and hides the last-login button.
        // The next WeChat sign-in therefore sends the code with an empty refreshToken.
        h2.Tap(Last + "Btn_switchoveraccount");
        Assert.False(h2.Has(Last + "Btn_loginGame"));
        Assert.Equal("", PlayerPrefs.GetString("refreshToken") + PlayerPrefs.GetString("gameUserName"));
        h2.Tap(Pick + "Btn_weixinlogin");
        Enter(h2);
        Assert.Equal("code=wx-code&refreshToken= WX", User(h2));
    }

    [Theory]
    [InlineData(0, "绑定成功")]
    [InlineData(1, "绑定失败")]
    public void J43_GuestBindsAPhoneNumberAndSettingsHideTheBindButton(int state, string prompt)
    {
        // The bind answer's state picks the prompt: 0 binds and 1 fails.
        string Bind = @"{""command"":""PLAYER_BOUND_ACOUNT_REQUST"",""type"":""PlayerboundAcountRequst"",""replies"":[
 {""command"":""PLAYER_BOUND_ACOUNT_ANSWER"",""type"":""PlayerboundAcountAnswer"",""body"":{""state"":" + state + "}}]},";
        using var h = new GameHarness(Rules(Bind), PlatformNameEnum.Normal_Platfrom);
        h.StartToLogin();
        h.Tap(Pick + "Btn_visitorsLogin");
        h.Tap("VisitorsLoginTips/Comp_Btn/OkButton");
        Enter(h);
        h.Tap("MainUI/Comp_BottonUI/Btn_setting");
        h.WaitFor("SettingUI/Comp_backgroundUi/Btn_bindphoto");
        Assert.False(h.Has("SettingUI/Comp_backgroundUi/Btn_backAccount"));
        h.Tap("SettingUI/Comp_backgroundUi/Btn_bindphoto");
        h.WaitFor(F + "OKButton");
        Assert.Equal("绑定账号", h.Text(F + "Img_title/Lbl_titleName"));
        // A 7-digit number stops at the phone hint before any code is sent.
        h.Type(F + "Input_phone", "1380000");
        h.Tap(F + "Input_phone/Btn_getcode");
        Assert.Equal("*手机号为11位字符", h.Text(F + "Input_phone/Lbl_hintphone"));
        h.Type(F + "Input_phone", "13800000004");
        h.Tap(F + "Input_phone/Btn_getcode");
        Shows(h, "发送成功");
        Submit(h, "123456", "abc123", "abc123");
        Shows(h, prompt);
        // On success the bind button and the form are gone, and on failure both stay.
        Assert.Equal(state != 0, h.Has("SettingUI/Comp_backgroundUi/Btn_bindphoto"));
        Assert.Equal(state != 0, h.Has("AccountloginUI"));
        lock (h.Server.Received)
        {
            var bind = (PlayerboundAcountRequst)h.Server.Received.FindLast(f => f.Message is PlayerboundAcountRequst).Message;
            // The bind parameter is built from the token and verifyUrl of the /phone/login answer
            // in Web.
            Assert.Equal("token=tok-1&verifyUrl=http://v/1", bind.boundParm);
            Assert.Equal(BoundAcountType.PHONE, bind.type);
        }
    }
}
