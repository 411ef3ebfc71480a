/*
 * Reads one GPS fix and turns it into a city and province name for a caller. StartGPS stores the
 * callback and starts ActivateGPS, which polls the location service. When the service is running,
 * ActivateGPS takes the last latitude and longitude, starts BaidGetLocation and stops the service.
 * BaidGetLocation queries a geocoder and passes city and province to the callback only when the
 * reply's status is OK.
 */
using UnityEngine;
using System.Collections;
using System;
using SimpleJSON;

public class LocationInfo : MonoBehaviour {
    //定位信息
    private float lon;  //经度
    private float lat;  //纬度
    private float gpsAccuracy = 90;
    private float gpsUpdateDistance = 90;

    private Action<string, string> SetText;
    private string ak = "YOUR_MAP_API_KEY";

    public void StartGPS(Action<string, string> _settext)
    {
        SetText = _settext;
        StartCoroutine(ActivateGPS ());
    }

    private IEnumerator ActivateGPS(){
        Input.location.Start (gpsAccuracy , gpsUpdateDistance);
        float duration = 0f;
        // The wait is counted in 0.1 second steps, so it ends after at most 50 polls if the
        // service neither runs nor fails.
        while (duration < 5.0f)  {
            if (Input.location.status == LocationServiceStatus.Running || Input.location.status == LocationServiceStatus.Failed) {
                break;
            }
            duration += 0.1f;
            yield return new WaitForSeconds (0.1f);
        }

        if (Input.location.status == LocationServiceStatus.Running) {
            lon = Input.location.lastData.longitude;
            lat = Input.location.lastData.latitude;
            StartCoroutine(BaidGetLocation(lat,lon));
            Input.location.Stop ();
        }

    }

	IEnumerator BaidGetLocation(float lat,float lon){
		// The query is built from GameConfig.mapApiUrl, latitude before longitude, and the key
		// field.
		string baidurl = GameConfig.mapApiUrl + "/geocoder?location=" + lat + "," + lon + "&output=json&key=" + ak;
		WWW www = new WWW (baidurl);
		yield return www;

        if (www.error != null)
        {
            Debug.Log("获取位置失败" + www.error);
            yield break;
        }

	    Debug.Log(www.text);
	    var jsonobj = JSON.Parse(www.text);
	    if (jsonobj["status"].Value == "OK")
	    {
	        var result = jsonobj["result"];
	        var addressComponet = result["addressComponent"];
	        var province = (string)addressComponet["province"];
	        var city = (string)addressComponet["city"];
	        // City is passed first and province second, the reverse of the JSON order.
	        SetText(city,province);
	    }
	}
}
