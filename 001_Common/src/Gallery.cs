/*
 * Renders a camera into an off-screen texture, encodes the chosen area as JPEG and posts it to the
 * photo upload URL from GameConfig, or uploads a local image file under a fresh random name. Both
 * upload coroutines send the image as form field theFile plus a sign field, built by Signature
 * from the request's names followed by the static key. CaptureCamera hands its coroutine to
 * CoroutineManager, while UploadTexture reports its outcome through a callback.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Gallery
{
	//截取相机中内容 

    private static string key = "YOUR_SIGNING_KEY";
    
	public static void CaptureCamera(Camera camera, Rect rect, string picName, string oldPicName = "")
	{   
        // The render target matches the capture rect, e.g. a 512x256 rect gives a 512x256 target
        // and a 512x256 screenshot.
        RenderTexture currentRT = new RenderTexture((int)rect.width, (int)rect.height, 2);
        camera.pixelRect=new Rect(0,0,Screen.width, Screen.height);
        camera.targetTexture = currentRT;
        camera.Render();
        // ReadPixels copies from whichever render texture is active, so this must be set before
        // reading.
        RenderTexture.active = currentRT;
        Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        screenShot.ReadPixels(rect, 0, 0);
        screenShot.Apply();
        camera.targetTexture = null;
        RenderTexture.active = null; //防止报错

        // 销毁 
        MonoBehaviour.Destroy(currentRT);
        // The bytes are encoded before the texture is destroyed, so the coroutine works only on
        // its own array.
        byte[] bytes = screenShot.EncodeToJPG();
        CoroutineManager.Add(UploadHomeTexture(bytes, picName, oldPicName));
        MonoBehaviour.Destroy(screenShot);
    }

    private static IEnumerator UploadHomeTexture(byte[] bytes, string picName, string oldPicName = "")
    {
        WWWForm postForm = new WWWForm();

        postForm.AddBinaryData("theFile", bytes, picName, "image/jpeg");

        string sign = Signature(picName + key);
        postForm.AddField("sign", sign);
        // Any value other than the empty default is sent as the delete field next to the new
        // picture.
        if (oldPicName != string.Empty)
        {
            postForm.AddField("delete", oldPicName);
        }

        WWW upload = new WWW(GameConfig.loginServerInfo.photoUploadUrl, postForm);

        yield return upload;

        // Failures are only logged; the caller gets no result.
        if (upload.error != null)
        {
            Debug.LogError(upload.url+upload.error);
        }
    }
    
    private static IEnumerator UploadTexture(string imagePath, Action<bool, string> onFinish)
    {
        // Turns a local file path into a URI string that WWW can load.
        string path = (new Uri(imagePath)).AbsoluteUri;
        var www = new WWW(path);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError("Error load local temp texture:" + path);
            if (onFinish != null)
                onFinish(false, string.Empty);
            yield break;
        }

        WWWForm postForm = new WWWForm();
        // The random name is 32 hex digits without hyphens, followed by .jpg.
        string potrait = Guid.NewGuid().ToString("N") + ".jpg";
        postForm.AddBinaryData("theFile", www.bytes, potrait, "image/jpeg");

        string userid = GetUserId(DataPool.Instance.localPlayer.uid);
        postForm.AddField("userid", GetUserId(DataPool.Instance.localPlayer.uid));
        string sign = Signature(userid + potrait + key);
        postForm.AddField("sign", sign);
       
        WWW upload = new WWW(GameConfig.loginServerInfo.photoUploadUrl, postForm);
   
        yield return upload;
        bool uploadSuccess = false;
        if (upload.error != null)
        {
            Debug.LogError(upload.url + upload.error);
        }
        else
        {
            Debug.Log("upload file result: " + upload.text);
            var node = SimpleJSON.JSON.Parse(upload.text);
            // Success needs st to be present and equal to 0, and then the server's pn replaces the
            // generated name; a missing or non-zero st, or a failed request, leaves uploadSuccess
            // false, and the callback still gets the generated name.
            if (node["st"] != null && node["st"].AsInt == 0)
            {
                uploadSuccess = true;
                potrait = node["pn"].Value;
            }
        }

        if (onFinish != null)
            onFinish(upload.error == null && uploadSuccess, potrait);
    }

    static string GetUserId(int uid)
    {
        // The server Id and the uid are joined as text before hashing, e.g. Id 7 and uid 123 give
        // "7123".
        return PriteNor.WebAssetManager.MD5Hash(GameConfig.loginServerInfo.Id + uid.ToString());
    }

    static string Signature(string args)
    {
        return PriteNor.WebAssetManager.MD5Hash(args);
    }
    
}
