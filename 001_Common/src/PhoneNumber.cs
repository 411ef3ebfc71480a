/*
 * Static coroutines that post JSON to GameConfig endpoints for phone registration, password change
 * and login, passing the response text or a parsed JSONCode to a callback. Each request encodes
 * its JSON body as UTF-8, sends a JSON Content-Type header and yields the WWW until it completes.
 * Callers must run them with StartCoroutine for the request to advance. On a request error, all
 * but Login only log and never call their callback. JsoncodeList turns a response into a JSONCode
 * holding state and, when state is OK, id, token and verifyUrl.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Text;
using SimpleJSON;
/*
 * 内部工具类 : 
 * 专门进行网络连接类操作
 * 值得注意的类型 jsoncode 
*/

public class PhoneNumber : MonoBehaviour {

	/// <summary>
	/// Posts the phone number and hands the raw response text to Sendcode; on error the callback is
	/// not called.
	/// </summary>
	public static IEnumerator Sendregistercode(string phone,System.Action<string> Sendcode){
		Dictionary<string, string> head = new Dictionary<string, string> ();
		head.Add ("Content-Type","application/json;charset=UTF-8");
		JSONClass json = new JSONClass ();
		json ["phone"] = phone;
		byte[]  bytes= Encoding.UTF8.GetBytes (json.ToString());
		// Passing a body makes WWW send a POST; yielding it suspends the coroutine until the
		// response or an error arrives.
		WWW sendregistercode = new WWW (GameConfig.sendregistercode, bytes, head);
		yield return sendregistercode;
		if (sendregistercode.error != null) {
			Debug.Log (sendregistercode.error);
		} 
		
		else {
            // 发送注册短信验证码
            Debug.Log("发送注册短信验证码" + sendregistercode.text);
            Sendcode(sendregistercode.text);
        }
	}

    // 验证注册短信验证码
    public static IEnumerator Verifyregistercode(string phone, string code, System.Action<JSONCode> Verifycode)
    {
        // Same request shape with phone and code added; the response is parsed by JsoncodeList
        // before the callback.
        Dictionary<string, string> head = new Dictionary<string, string>();
        head.Add("Content-Type", "application/json;charset=UTF-8");
        JSONClass json = new JSONClass();
        json["phone"] = phone;
        json["code"] = code;
        byte[] bytes = Encoding.UTF8.GetBytes(json.ToString());
        WWW verifyregistercode = new WWW(GameConfig.verifyregistercode, bytes, head);
        yield return verifyregistercode;
        if (verifyregistercode.error != null)
        {
            Debug.Log(verifyregistercode.error);
        }

        else
        {
            //验证注册短信验证码
            Debug.Log("验证注册短信验证码" + verifyregistercode.text);
            Verifycode(JsoncodeList(verifyregistercode.text));
        }
    }

    // 发送注册信息
    public static IEnumerator Sendregisterinfo(string phone, string pass, string id, System.Action<string> Sendinfo)
    {
        // Sends id, pw and phone together and passes the raw response text back.
        Dictionary<string, string> head = new Dictionary<string, string>();
        head.Add("Content-Type", "application/json;charset=UTF-8");
        JSONClass json = new JSONClass();
        json["id"] = id;
        json["pw"] = pass;
        json["phone"] = phone;
        byte[] bytes = Encoding.UTF8.GetBytes(json.ToString());
        WWW sendregisterinfo = new WWW(GameConfig.sendregisterinfo, bytes, head);
        yield return sendregisterinfo;
        if (sendregisterinfo.error != null)
        {
            Debug.Log(sendregisterinfo.error);
        }

        else
        {
            Debug.Log("发送注册信息" + sendregisterinfo.text);
            Sendinfo(sendregisterinfo.text);
        }
    }

    // 发送修改密码短信验证码
    public static IEnumerator Sendmodifycode(string phone, System.Action<string> Sendcode)
    {
        // Same body as Sendregistercode, posted to the modify-code endpoint.
        Dictionary<string, string> head = new Dictionary<string, string>();
        head.Add("Content-Type", "application/json;charset=UTF-8");
        JSONClass json = new JSONClass();
        json["phone"] = phone;
        byte[] bytes = Encoding.UTF8.GetBytes(json.ToString());
        WWW sendmodifycode = new WWW(GameConfig.sendmodifycode, bytes, head);
        yield return sendmodifycode;
        if (sendmodifycode.error != null)
        {
            Debug.Log(sendmodifycode.error);
        }

        else
        {
            // 发送修改密码短信验证码
            Debug.Log("发送修改密码短信验证码" + sendmodifycode.text);
            Sendcode(sendmodifycode.text);
        }
    }

    // 验证修改密码短信验证码
    public static IEnumerator Verifymodifycode(string phone, string code, System.Action<JSONCode> Verifycode)
    {
        // Mirrors Verifyregistercode against the modify endpoint, also returning a parsed
        // JSONCode.
        Dictionary<string, string> head = new Dictionary<string, string>();
        head.Add("Content-Type", "application/json;charset=UTF-8");
        JSONClass json = new JSONClass();
        json["phone"] = phone;
        json["code"] = code;
        byte[] bytes = Encoding.UTF8.GetBytes(json.ToString());
        WWW verifymodifycode = new WWW(GameConfig.verifymodifycode, bytes, head);
        yield return verifymodifycode;
        if (verifymodifycode.error != null)
        {
            Debug.Log(verifymodifycode.error);
        }

        else
        {
            Debug.Log("验证修改密码短信验证码" + verifymodifycode.text);
            Verifycode(JsoncodeList(verifymodifycode.text));
        }
    }

    // 发送修改密码信息
    public static IEnumerator Sendmodifyinfo(string phone, string pass, string id, System.Action<string> Sendinfo)
    {
        // Same fields as Sendregisterinfo, sent to the modify-info endpoint.
        Dictionary<string, string> head = new Dictionary<string, string>();
        head.Add("Content-Type", "application/json;charset=UTF-8");
        JSONClass json = new JSONClass();
        json["id"] = id;
        json["pw"] = pass;
        json["phone"] = phone;
        byte[] bytes = Encoding.UTF8.GetBytes(json.ToString());
        WWW sendmodifyinfo = new WWW(GameConfig.sendmodifyinfo, bytes, head);
        yield return sendmodifyinfo;
        if (sendmodifyinfo.error != null)
        {
            Debug.Log(sendmodifyinfo.error);
        }

        else
        {
            Debug.Log("发送修改密码信息" + sendmodifyinfo.text);
            Sendinfo(sendmodifyinfo.text);
        }
    }

    // 登录
    public static IEnumerator Login(string phone,string pass,System.Action<JSONCode> _login){
		// Login posts only pw and phone.
		Dictionary<string, string> head = new Dictionary<string, string> ();
		head.Add("Content-Type","application/json;charset=UTF-8");
		JSONClass json = new JSONClass ();
		json ["pw"] = pass;
		json ["phone"] = phone;
		byte[]  bytes= Encoding.UTF8.GetBytes (json.ToString());
        
        WWW login = new WWW (GameConfig.login, bytes, head);
		yield return login;
		if (login.error != null) {
			Debug.Log(login.error);
            // Unlike the other requests, a failed login still calls back, with null, so callers
            // must check for it.
            _login(null);
		} else {
			JSONCode loginResult = JsoncodeList(login.text);
			Debug.Log ("登录"+loginResult.state);
			_login(loginResult);
		}
		
	}

	/// <summary>
	/// Any state other than OK returns a JSONCode with only state set. With OK, id, token and
	/// verifyUrl are copied from the response as well.
	/// </summary>
	public static JSONCode JsoncodeList(string JsonText){
		JSONCode jsoncode = new JSONCode ();
		var node = JSON.Parse(JsonText);
		if (node["state"].Value != "OK") {
			jsoncode.state = node ["state"].Value;
			return jsoncode;
		}
		jsoncode.state = node ["state"].Value;
		if (node ["id"].Value != null) {
			jsoncode.id = node ["id"].Value;
		}
		if (node ["token"].Value != null) {
			jsoncode.token = node ["token"].Value;
		}
		if (node ["verifyUrl"].Value != null) {
			jsoncode.verifyUrl = node ["verifyUrl"].Value;
		}
		return jsoncode;
	}

	/// <summary>
	/// Result fields read from a JSON response; only state is filled when the response is not OK.
	/// </summary>
	public class JSONCode{
		public string state;
		public string id;
		public string token;
		public string verifyUrl;
	}
}
