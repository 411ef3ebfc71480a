/*
 * Static registry for the running platform and its login and payment adapters. Init stores the
 * IPlatform that Current returns, and Current is null until then. Setting LoginPlatformName builds
 * the matching LoginBase, which the platforms call for login, logout and validation.
 * GetPayBasePlatform creates payment handlers lazily and caches one per PayPlatformName.
 */
using System.Collections.Generic;
using UnityEngine;
using PriteNor;

public class PlatformManager
{
  /// <summary>
  /// Backing value for LoginPlatformName; each set compares against it to decide whether the
  /// adapter is rebuilt.
  /// </summary>
  private static LoginPlatformName _loginPlatformName;
  /// <summary>
  /// Created on the first GetPayBasePlatform call and never cleared, so each handler, with any
  /// state it holds, is reused.
  /// </summary>
  private static Dictionary<PayPlatformName, PayBase> PayPlatformDic;
  
  public static IPlatform Current
  {
    get
    {
            return _current;
    }
  }

  public static void Init(IPlatform platform) {
        _current = platform;
  }
  
  public static LoginPlatformName LoginPlatformName {
        get {
            return _loginPlatformName;
        }
        set {
            // Assigning the current value again keeps the existing adapter, including any callback
            // it has stored.
            if (_loginPlatformName != value) {
                _loginPlatformName = value;
                // Cleared first, so a name with no branch below leaves LoginBase null.
                LoginBase = null;
                if (value == LoginPlatformName.WeChat_PLATFORM) {
                    LoginBase = new WeChatLogin();
                } else if (value == LoginPlatformName.PhoneNumber_PLATFORM) {
                    LoginBase = new PhoneNumberLogin();
                }
                else if (value == LoginPlatformName.QQ_PLATFORM) {
                    LoginBase = new QQLogin();
                }
                else if (value == LoginPlatformName.JinLi_PLATFORM) {
                    LoginBase = new JinLiLogin();
                }
                else if (value == LoginPlatformName.XiaoMi_PLATFORM) {
                    LoginBase = new XiaoMiLogin();
                }
                else if (value == LoginPlatformName.Visitors_PLATFORM) {
                    LoginBase = new VisitorsLogin();
                }
                else if (value == LoginPlatformName.IxvoDor_PLATFORM) {
                    LoginBase = new IxvoDorLogin();
                }
            }
        }
  }

  /// <summary>
  /// The public setter means code can replace the adapter without changing LoginPlatformName.
  /// </summary>
  public static LoginBase LoginBase { get; set; }
    public static PlatformNameEnum PlatformName { get; set; }

  public static PayBase GetPayBasePlatform(PayPlatformName payPlatformName) {
        if (PayPlatformDic == null) {
            PayPlatformDic = new Dictionary<PayPlatformName,PayBase>();
        }
        // Only the first request for a name creates a handler; later calls return the cached one.
        if (!PayPlatformDic.ContainsKey(payPlatformName)) {
            if (payPlatformName == PayPlatformName.Test_Platfrom) {
                PayBase testPlatform = new TestPay();
                PayPlatformDic.Add(payPlatformName, testPlatform);
            } else if (payPlatformName == PayPlatformName.Ios_Platfrom) {
                PayBase iosPlatform = new IosPay();
                PayPlatformDic.Add(payPlatformName, iosPlatform);
            } else if (payPlatformName == PayPlatformName.WeChat_PLATFORM) {
                PayBase wchatPlatform = new WeChatPay();
                PayPlatformDic.Add(payPlatformName, wchatPlatform);
            } else if (payPlatformName == PayPlatformName.AliPay_Platfrom) {
                PayBase aliPlatfrom = new Alipay();
                PayPlatformDic.Add(payPlatformName, aliPlatfrom);
            }else if(payPlatformName==PayPlatformName.JinLi_Platfrom) {
                PayBase jinLiPlatfrom = new JinLiPay();
                PayPlatformDic.Add(payPlatformName, jinLiPlatfrom);
            }else if(payPlatformName==PayPlatformName.XiaoMi_Platfrom) {
                PayBase xiaoMiPlatfrom = new XiaoMiPay();
                PayPlatformDic.Add(payPlatformName, xiaoMiPlatfrom);
            }else if (payPlatformName == PayPlatformName.IxvoDor_Platfrom) {
                PayBase ixvoDorPlatfrom = new IxvoDorPay();
                PayPlatformDic.Add(payPlatformName, ixvoDorPlatfrom);
            }
        }
        // A name with no branch above is never added, so this lookup throws KeyNotFoundException
        // for it.
        return PayPlatformDic[payPlatformName];
  }

  
  private static IPlatform _current = null;

}
