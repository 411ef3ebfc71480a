/*
 * Uploads, lists, downloads and deletes player photos over HTTP, running each request as a
 * coroutine through CoroutineManager with URLs and keys from GameConfig.loginServerInfo. The
 * RequestUpload methods store a callback and a head-photo flag in static fields and open an
 * Android activity. OnPhotoOpened, which listens for the "PhotoOpened" message, then reads the
 * chosen file and posts it with a hashed signature. A second group of methods sends
 * photoUploadKey, turns SUCCESS replies into JSONTexture objects, and caches downloaded images on
 * disk per uid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using PriteNor;
using System.IO;
using UnityEngine.UI;
using System.Text;

public class PhotoAlbumManager
{
    /// <summary>
    /// Appended last to each string that Signature hashes, in Deleting and in the path-based
    /// UploadTexture.
    /// </summary>
    private static string key = "YOUR_SIGNING_KEY";
    private static bool IsUploadHeadPhoto = true;
    /// <summary>
    /// Holds the callback of the most recent upload request; each new request replaces it.
    /// </summary>
    private static Action<string> uploadPhotoFinish;
    private static Action<string> jv;

    /// <summary>
    /// The listener is added when the class is first used, so a "PhotoOpened" message sent before
    /// that is not received here.
    /// </summary>
    static PhotoAlbumManager()
    {
        PriteNor.Messenger<string>.AddListener("PhotoOpened", OnPhotoOpened);
    }

    /// <summary>
    /// 获取本人相践信息
    /// </summary>
    public static void RequestSelfGallery(Action<List<UserPhoto>> onFinish)
    {
        CoroutineManager.Add(QueryGalleryInfo(DataPool.Instance.LocalUID, (string s) =>
        {
            // An empty reply logs an error and returns without calling onFinish.
            if (string.IsNullOrEmpty(s))
            {
                PriteNor.Debugger.LogError("请求相片列表失败");
                return;
            }
            List<UserPhoto> userPhotoList = new List<UserPhoto>();
            // Each element gives a state from st and a file name from pn. A parse failure is
            // swallowed, so onFinish gets the photos read before the failure, possibly none.
            try
            {
                JSONArray jsonArray = JSON.Parse(s).AsArray;
                foreach (JSONNode jn in jsonArray)
                {
                    UserPhoto userPhotot = new UserPhoto((PhotoState)jn["st"].AsInt, jn["pn"].Value);
                    userPhotoList.Add(userPhotot);
                }
            }
            catch (Exception)
            {
            }
            if (onFinish != null)
            {
                onFinish(userPhotoList);
            }
        }));
    }

    /// <summary>
    /// 获取用户相册信息
    /// </summary>
    public static void RequestGallery(int uid, Action<List<string>> onFinish)
    {
        CoroutineManager.Add(QueryGalleryInfo(uid, (string s) =>
        {
            List<string> strList = new List<string>();
            // Only the pn names are kept. Unlike RequestSelfGallery, a bad or empty reply still
            // calls onFinish, with whatever names were read.
            try
            {
                JSONArray jsonArray = JSON.Parse(s).AsArray;
                foreach (JSONNode jn in jsonArray)
                {
                    strList.Add(jn["pn"].Value);
                }
                Debug.LogError("RequestGallery");
            }
            catch (Exception)
            {
            }
            if (onFinish != null)
            {
                onFinish(strList);
            }
        }));
    }

    /// <summary>
    /// 通过相机获取照片
    /// </summary>
    /// <param name="onFinish"></param>
    public static void RequestUploadPhotoByXiangJi(Action<string> onFinish = null)
    {
        // The four upload requests differ only in this flag and in which native call opens the
        // picker.
        IsUploadHeadPhoto = false;
        uploadPhotoFinish = onFinish;
        OnOpenXiangJi();
    }
    /// <summary>
    /// 通过相册获取照片
    /// </summary>
    /// <param name="onFinish"></param>
    public static void RequestUploadPhotoByXiangCe(Action<string> onFinish = null)
    {
        IsUploadHeadPhoto = false;
        uploadPhotoFinish = onFinish;
        OnOpenXiangCe();
    }
    /// <summary>
    /// 通过相机获取头像照片
    /// </summary>
    /// <param name="onFinish"></param>
    public static void RequestUploadHeadPhotoByXiangJi(Action<string> onFinish = null)
    {
        IsUploadHeadPhoto = true;
        uploadPhotoFinish = onFinish;
        OnOpenXiangJi();
    }
    /// <summary>
    /// 通过相册获取头像照片
    /// </summary>
    /// <param name="onFinish"></param>
    public static void RequestUploadHeadPhotoByXiangCe(Action<string> onFinish = null)
    {
        IsUploadHeadPhoto = true;
        uploadPhotoFinish = onFinish;
        OnOpenXiangCe();
    }
    /// <summary>
    /// 删除相片
    /// </summary>
    public static void RequestDeltePhoto(string file, Action<bool> onFinish = null)
    {
        CoroutineManager.Add(Deleting(file, onFinish));
    }
    static IEnumerator Deleting(string file, Action<bool> onFinish)
    {
        // Posts userid, the file name as pn, and a sign hashed from userid, file and key in that
        // order. onFinish gets true only if the reply body is exactly "0", and false on a network
        // error or any other body.
        WWWForm form = new WWWForm();
        string userid = GetUserId(DataPool.Instance.LocalUID);
        form.AddField("userid", userid);
        form.AddField("pn", file);
        string sign = Signature(userid + file + key);
        form.AddField("sign", sign);
        WWW www = new WWW(GameConfig.loginServerInfo.photoUploadUrl, form);
        yield return www;
        if (www.error != null)
        {
            if (onFinish != null)
            {
                onFinish(false);
            }
            yield break;
        }
        if (onFinish != null)
        {
            if (www.text == "0")
            {
                onFinish(true);
            }
            else
            {
                onFinish(false);
            }
        }
        yield return null;
    }

    static void OnOpenXiangJi()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass jo = new AndroidJavaClass("com.milalix.dance.WebViewActivity");
            // Calls the static launchActivity of an Android class with "takePhoto" and the
            // head-photo flag; on other platforms nothing opens.
            jo.CallStatic("launchActivity", "takePhoto", IsUploadHeadPhoto);
        }
    }

    public static void OnOpenXiangCe()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Calls TakePhoto on the current Unity player activity.
            obj.Call("TakePhoto");
        }
    }

    public static void OnPhotoOpened(string localPath)
    {
        // The callback is copied now so that a request made during the upload does not receive
        // this result. It gets localPath on success and an empty string on failure, and the name
        // the server returns is dropped.
        Action<string> onFinish = uploadPhotoFinish;
        CoroutineManager.Add(UploadTexture(localPath, (bool success, string potrait) =>
        {
            if (onFinish != null)
            {
                onFinish(success ? localPath : string.Empty);
            }
        }));
    }

    static IEnumerator QueryGalleryInfo(int uid, Action<string> onFinish)
    {
        yield return null;
    }

    static IEnumerator UploadTexture(string imagePath, Action<bool, string> onFinish)
    {
        // The local path becomes an absolute URI so that WWW can read the file; a relative path
        // makes the Uri constructor throw.
        string path = new Uri(imagePath).AbsoluteUri;
        int uid = DataPool.Instance.LocalUID;
        WWW load = new WWW(path);
        yield return load;

        if (load.error != null)
        {
            Debug.LogError("Error load local temp texture:" + path);
            if (onFinish != null)
            {
                onFinish(false, string.Empty);
            }
            yield break;
        }
        WWWForm postForm = new WWWForm();
        // Each upload gets a fresh name of 32 hex digits plus ".jpg", and the signature covers
        // userid, this name and key.
        string potrait = Guid.NewGuid().ToString("N") + ".jpg";
        postForm.AddBinaryData("theFile", load.bytes, potrait, "image/jpeg");
        string userid = GetUserId(uid);
        postForm.AddField("userid", GetUserId(uid));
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
            JSONNode node = JSON.Parse(upload.text);
            // Success needs no transport error and st equal to 0. The server's pn then replaces
            // the generated name; otherwise onFinish gets false with the generated name.
            if (node["st"] != null && node["st"].AsInt == 0)
            {
                uploadSuccess = true;
                potrait = node["pn"].Value;
            }
        }
        if (onFinish != null)
        {
            onFinish(upload.error == null && uploadSuccess, potrait);
        }
    }

    private static string GetUserId(int uid)
    {
        // Hashes loginServerInfo.Id followed by the decimal uid, so Id "s" with uid 42 hashes
        // "s42".
        return WebAssetManager.MD5Hash(GameConfig.loginServerInfo.Id + uid.ToString());
    }

    private static string Signature(string args)
    {
        return WebAssetManager.MD5Hash(args);
    }
    //上传相片
    public static IEnumerator UploadTexture(byte[] byt, string fileName, Action<byte[], JSONTexture> UploadTexture)
    {
        Debug.Log("UploadTexture");
        WWWForm postForm = new WWWForm();
        postForm.headers.Add("enctype", "multipart/form-data");
        postForm.AddBinaryData("file", byt, fileName);
        postForm.AddField("uid", DataPool.Instance.localPlayer.uid.ToString());
        postForm.AddField("isNeedCheck", "true");
        postForm.AddField("key", GameConfig.loginServerInfo.photoUploadKey);
        WWW upload = new WWW(GameConfig.loginServerInfo.photoUploadUrl, postForm);
        yield return upload;
        if (upload.error != null)
        {
            Debug.Log(upload.error);
            UploadTexture(null, null);
        }
        else
        {
            Debug.Log("上传" + upload.text);
            JSONTexture jsonTexture = JsonTextureList(upload.text);
            if (UploadTexture != null)
            {
                UploadTexture(byt, jsonTexture);
            }
        }
    }
    //请求相片展示信息
    public static void Texture(string uid, bool isSelf, Action<JSONTexture> UpdateTexture)
    {
        CoroutineManager.Add(GetTexture(uid, isSelf, UpdateTexture));
    }
    //请求相片展示
    public static IEnumerator GetTexture(string uid, bool isSelf, Action<JSONTexture> UpdateTexture)
    {
        // Passing a body makes WWW send a POST with this header. The UTF-8 JSON body carries key,
        // uid and isSelf. UpdateTexture gets null on a transport error or when the reply's state
        // is not SUCCESS.
        Dictionary<string, string> head = new Dictionary<string, string>();
        head.Add("Content-Type", "application/json;charset=UTF-8");
        JSONClass json = new JSONClass();
        json["key"] = GameConfig.loginServerInfo.photoUploadKey;
        json["uid"] = uid;
        json["isSelf"].AsBool = isSelf;
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json.ToString());
        WWW getData = new WWW(GameConfig.loginServerInfo.photoHandlerUrl, bytes, head);
        yield return getData;
        if (getData.error != null)
        {
            Debug.Log(getData.error);
            UpdateTexture(null);
        }
        else
        {
            Debug.Log("请求成功" + getData.text);
            JSONTexture jsTexture = JsonTextureList(getData.text);
            if (UpdateTexture != null)
            {
                UpdateTexture(jsTexture);
            }
        }
    }
    //删除图片
    public static IEnumerator DeleteTexture(string id, Action DeleteTexture)
    {
        // DeleteTexture runs after any reply without a transport error, whatever its content, and
        // not at all on an error.
        Dictionary<string, string> head = new Dictionary<string, string>();
        head.Add("Content-Type", "application/json;charset=UTF-8");
        JSONClass json = new JSONClass();
        json["key"] = GameConfig.loginServerInfo.photoUploadKey;
        json["id"] = id;
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json.ToString());
        WWW DeleteData = new WWW(GameConfig.loginServerInfo.photoDeleteUrl, bytes, head);
        yield return DeleteData;
        if (DeleteData.error != null)
        {
            Debug.Log(DeleteData.error);
        }
        else
        {
            Debug.Log("删除成功" + DeleteData.text);
            if (DeleteTexture != null)
            {
                DeleteTexture();
            }
        }
    }
    //Json解析
    public static JSONTexture JsonTextureList(string JsonText)
    {
        // Expects state SUCCESS, with result holding imgs, an array of image records, and
        // urlMapper, an object of base strings keyed by urlType; any other state returns null.
        JSONTexture jsonTexture = new JSONTexture();
        JSONNode node = JSON.Parse(JsonText);
        if (node["state"].Value != "SUCCESS")
        {
            return null;
        }
        JSONNode jnArray = node["result"]["imgs"];
        List<Img> imgslist = new List<Img>();
        JSONNode AssetsPath = node["result"]["urlMapper"];
        for (int i = 0; i < jnArray.Count; i++)
        {
            Img img = new Img();
            img.id = jnArray[i]["id"].Value;
            img.uid = jnArray[i]["uid"].AsInt;
            img.urlType = jnArray[i]["urlType"].Value;
            img.rootPath = jnArray[i]["rootPath"].Value;
            img.isPass = jnArray[i]["isPass"].AsInt;
            // TextureName is the last path segment of rootPath and names the cached file in
            // UpdateTexture.
            img.TextureName = GetTextureName(img.rootPath);
            imgslist.Add(img);
        }
        Dictionary<string, string> uriMapper = new Dictionary<string, string>();
        foreach (KeyValuePair<string, JSONNode> key in AssetsPath.AsObject)
        {
            uriMapper.Add(key.Key, key.Value);
        }
        jsonTexture.imgs = imgslist;
        jsonTexture.uriMapper = uriMapper;
        return jsonTexture;
    }
    //获取TextureName
    public static string GetTextureName(string rootpath)
    {
        // Returns the part after the last slash: "a/b/c.jpg" gives "c.jpg", a string with no slash
        // comes back whole, and a trailing slash gives an empty string.
        string[] path = rootpath.Split('/');
        return path[path.Length - 1];
    }
    //设置RawImage的尺寸比例
    public static void Adaptation(RawImage rawimage, Texture _texture, int width, int height)
    {
        // Sizes the image to cover the box while keeping its aspect: the shorter side takes the
        // box size and the longer side grows. With width 80 and height 60, a 200x100 texture
        // becomes 120x60 and a 100x200 texture becomes 80x160; a square one becomes height by
        // height.
        rawimage.texture = _texture;
        rawimage.SetNativeSize();
        float w = _texture.width;
        float h = _texture.height;
        if (w >= h)
        {
            float newWidth = w / h * height;
            rawimage.rectTransform.sizeDelta = new Vector2(newWidth, height);
        }
        else
        {
            float newHeight = h / w * width;
            rawimage.rectTransform.sizeDelta = new Vector2(width, newHeight);
        }
    }
    //下载图片
    public static void DownloadTexture(JSONTexture _JsonTexture, Img _jsonImg, Action<Texture> getTexture)
    {
        CoroutineManager.Add(UpdateTexture(_JsonTexture, _jsonImg, getTexture));
    }
    static IEnumerator UpdateTexture(JSONTexture _JsonTexture, Img _jsonImg, Action<Texture> getTexture)
    {
        string path = string.Empty;
        // The cache path is temporaryCachePath/uid/TextureName, so images of one uid with the same
        // file name share a file. A cached file is read instead of downloaded.
        path = Application.temporaryCachePath + "/" + _jsonImg.uid + "/" + _jsonImg.TextureName;
        if (File.Exists(path))
        {
            WWW www = new WWW("file://" + path);
            yield return www;
            if (www.error == null)
            {
                _jsonImg.texture = www.texture;
                UnityEngine.Object.DestroyImmediate(www.texture, true);
                getTexture(_jsonImg.texture);
            }
            else
            {
                getTexture(null);
            }
        }
        else
        {
            // The address is the urlMapper entry for the image's urlType followed by rootPath; a
            // urlType missing from the map throws KeyNotFoundException.
            path = _JsonTexture.GetUriMapper(_jsonImg);
            WWW www = new WWW(path);
            yield return www;
            byte[] byt = www.bytes;
            if (www.error == null)
            {
                // The per-uid folder is created before the bytes are written; a failed download
                // writes nothing and getTexture gets null.
                path = Application.temporaryCachePath + "/" + _jsonImg.uid;
                Setpath(path);
                File.WriteAllBytes(path + "/" + _jsonImg.TextureName, byt);
                _jsonImg.texture = www.texture;
                UnityEngine.Object.DestroyImmediate(www.texture, true);
                getTexture(_jsonImg.texture);
            }
            else
            {
                getTexture(null);
                Debug.Log(www.error);
            }
        }
    }
    //创建路径
    public static string Setpath(string path)
    {
        // CreateDirectory also makes any missing parent folders; an existing folder is left as it
        // is.
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        return path;
    }
    public static byte[] GetLocalImageBytes(string path)
    {
        // Reads the whole file into one array sized from the stream length; a missing file throws
        // from the FileStream constructor.
        var stream = new FileStream(path, FileMode.Open, FileAccess.Read);
        stream.Seek(0, SeekOrigin.Begin);
        byte[] bytes = new byte[stream.Length];
        stream.Read(bytes, 0, (int)stream.Length);
        stream.Close();
        stream.Dispose();
        stream = null;
        return bytes;
    }

    public class JSONTexture
    {
        public List<Img> imgs;
        public Dictionary<string, string> uriMapper;
        public string GetUriMapper(Img img)
        {
            // Joins without a separator: urlType "a" mapped to "base/" with rootPath "u/1.jpg"
            // gives "base/u/1.jpg".
            return uriMapper[img.urlType] + img.rootPath;
        }
    }
    /// <summary>
    /// Filled by JsonTextureList from one imgs element; texture is set by UpdateTexture.
    /// </summary>
    public class Img
    {
        public string id = string.Empty;
        public int uid;
        public string urlType;
        public string rootPath;
        public int isPass;
        public string TextureName;
        public Texture texture;
    }
}
