/*
 * Turns strings into Base64 and back: text becomes bytes through an Encoding, and the UTF-8
 * overloads pass Encoding.UTF8. Both directions catch any exception from the conversion step and
 * return the input string unchanged, so a failed decode looks the same as a passthrough. UTF8Code
 * holds a separate helper that round-trips a string through UTF-8.
 */
using System.Text;

/// <summary>
/// 关于加密的代码类。
/// </summary>
namespace Common
{
    /// <summary>
    /// 关于Base64
    /// 数据加密采用的编码为UTF-8
    /// 本类中应带有所有的关于BASE64加密和解密的方法
    /// 若有加密方法新增请在此类中添加
    /// </summary>
    public sealed class Base64
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Base64()
        {
        }
        #endregion

        #region ==加密==

        #region 用UTF8编码加密
        /// <summary>
        /// Base64加密，采用UTF-8编码进行加密
        /// </summary>
        /// <param name="source">待加密的字符串</param>
        /// <returns>Base64编码加密后字符串</returns>
        public static string EncodeBase64(string source)
        {
                // Passes UTF-8 to the Encoding overload, e.g. "hi" becomes bytes 68 69 and then
                // "aGk=".
                return EncodeBase64(Encoding.UTF8, source);
        }
        #endregion

        #region 用指定的编码加密
        /// <summary>
        /// Base64加密
        /// </summary>
        /// <param name="encode">加密采用的编码方式</param>
        /// <param name="source">待加密的明文</param>
        /// <returns>Base64编码加密后字符串</returns>
        public static string EncodeBase64(Encoding encode, string source)
        {
            string _EncodeResult = string.Empty;
            // GetBytes runs before the try, so an exception from it reaches the caller; only the
            // Base64 step falls back to returning source.
            byte[] bStr = encode.GetBytes(source);
            try
            {
                _EncodeResult = System.Convert.ToBase64String(bStr);
            }
            catch
            {
                _EncodeResult = source;
            }
            return _EncodeResult;
        } 
        #endregion

        #endregion

        #region ==解密==
        #region 用UTF8编码解密
        public static string DecodeBase64(string result)
        {
                 return  DecodeBase64(Encoding.UTF8, result);
        }
        #endregion
        #region 用指定的编码解密
        /// <summary>
        /// Base64解密
        /// </summary>
        /// <param name="encode">解密采用的编码方式</param>
        /// <param name="result">待解密的密文</param>
        /// <returns>Base64解密后字符串</returns>
        public static string DecodeBase64(Encoding encode, string result)
        {
            string decode = string.Empty;
            try
            {
                // Text with an invalid Base64 length or characters throws here, and the catch
                // returns result as given; "aGk=" decodes to bytes 68 69, read as "hi" under
                // UTF-8.
                byte[] bytes = System.Convert.FromBase64String(result);
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result;
            }

            return decode;
        }
        #endregion

        #endregion
    }

    #region utf8编码工具类
    /// <summary>
    /// UTF8编码
    /// </summary>
    public class UTF8Code
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UTF8Code() { }
        #endregion

        #region utf8编码
        public static string UTF8String(string input)
        {
            UTF8Encoding utf8 = new UTF8Encoding();

            // Encoding and then decoding with a default UTF8Encoding leaves ordinary text
            // unchanged, while unpaired surrogate characters come back as the U+FFFD replacement
            // character.
            return utf8.GetString(utf8.GetBytes(input));
        }
        #endregion
    }
    #endregion

}
