/*
 * Reads a WWW reply as text, unzipping it with GZipStream when the CONTENT-ENCODING header says
 * gzip. GetJSONObj parses that text as a SimpleJSON object.
 */
using UnityEngine;
using Ionic.Zlib;
using SimpleJSON;
public static class ZLibExtention
{
    public static string GetZipText(this WWW www){
        string text = www.text;
        if (www.responseHeaders.ContainsKey("CONTENT-ENCODING") && www.responseHeaders["CONTENT-ENCODING"] == "gzip")
        {
            text = GZipStream.UncompressString(www.bytes);
            Debug.LogWarning(text);   
        }
        return text;
    }
    public static JSONClass GetJSONObj(this WWW www){
        string text = GetZipText(www);
        var js = JSON.Parse(text);
        JSONClass json = js.AsObject;
        return json;
    }
}
