/*
 * Declares the contracts that sign-in and payment channel adapters fulfil. IPlatform bundles
 * channel identity, login state, initialisation, login, logout and payment, while LoginBase and
 * PayBase offer login and payment as separate roles. Asynchronous steps report through an
 * Action<bool> callback, and the matching *Resp methods take the result of each step. The enums
 * number the builds, login methods and payment methods, and the two delegates carry a yes/no
 * choice, one with an extra parameter.
 */
using System;

namespace PriteNor
{
    // 渠道平台接口
    public interface IPlatform
    {
        string ChannelID { get; }
        string ExtParameter { get; set; }
        bool IsLogin { get; set; }
        string ProductCode { get; }
        string Token { get; set; }
        string UserID { get; set; }
        void Exit();
        void GameServerValidation();
        void Init(Action<bool> callback);
        void InitResp(string ext);
        void Login(Action<bool> callback);
        void LoginResp(string token, string ChannelID, string productCode, string UserID);
        /// <summary>
        /// The callback may be left out; netReconnect is passed on to the implementation unchanged.
        /// </summary>
        void Logout(bool netReconnect, Action<bool> callback = null);
        void LogoutResp(bool success);
        /// <summary>
        /// Unlike PayBase.Pay, this overload also takes the payment channel as a PayPlatformName.
        /// </summary>
        void Pay(int amount, string desc, string callbackExt, string callbackUrl, PayPlatformName payPlatformName);
    }
}

// 登录方式接口
public interface LoginBase
{
    void GameServerValidation(params object[] args);
    void Login(Action<bool> callback);
    void LoginResp(string token, string ChannelID, string productCode, string UserID);
    void Logout(bool netReconnect, Action<bool> callback);
    void LogoutResp(bool success);
}

// 支付方式接口
public interface PayBase
{
    void Pay(int amount, string desc, string callbackExt, string callbackUrl);
}

// Launcher's default (0) is the test platform; Bootstrap parses the number it is given.
public enum PlatformNameEnum
{
    Test_Platform = 0,
    Normal_Platfrom = 1,
    Appstore_Platfrom = 2,
    YIJIE_Platfrom = 3,
    JinLi_Platfrom = 4,
    XiaoMi_Platfrom = 5,
    IxvoDor_Platform = 6,
    Local = 7,
}

// Stored in PlayerPrefs "PlatformType"; 0 (nothing stored) is account login, which has no adapter.
public enum LoginPlatformName
{
    Account_PLATFORM = 0,
    Channel_PLATFORM = 1,
    Channel_Login = 2,
    /// <summary>
    /// WeChat_PLATFORM is 3 here but 2 in PayPlatformName; the two enums are numbered
    /// independently, so never cast one to the other.
    /// </summary>
    WeChat_PLATFORM = 3,
    QQ_PLATFORM = 4,
    PhoneNumber_PLATFORM = 5,
    Visitors_PLATFORM = 6,
    JinLi_PLATFORM = 7,
    XiaoMi_PLATFORM = 8,
    IxvoDor_PLATFORM = 9,
}

public enum PayPlatformName
{
    Test_Platfrom = 0,
    Ios_Platfrom = 1,
    WeChat_PLATFORM = 2,
    AliPay_Platfrom = 3,
    JinLi_Platfrom = 4,
    XiaoMi_Platfrom = 5,
    IxvoDor_Platfrom = 6,
}

public delegate void MsgSelectHandler(bool sure);
public delegate void MsgSelectHandlerWithParameter(bool ok, object parameter);

public enum BoxType
{
    Normal = 0,
    System = 1,
    SorceressExec = 2,
}
