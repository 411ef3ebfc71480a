/*
 * Turns coordinates into place names and distances through web geocoding services, and keeps a
 * per-user place cache. GetInstance lazily creates one persistent component. GetPlaceStr checks
 * the static PlaceMap cache and otherwise calls RequestLocation, whose Baidu coroutine reports
 * success, place and city through a callback that also fills the cache. UpdatePlace runs a
 * separate Google lookup guarded by inQuery and pushes the address to sibling components.
 * Distances come from the local great-circle GetDistance, and DistanceString turns meters into
 * localized bands.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System;

public class MapPlace : MonoBehaviour
{
	/// <summary>
	/// Keyed by uid. GetPlaceStr reuses an entry only when both stored coordinates equal the
	/// requested ones exactly, and trims the map once it holds more than 50 entries.
	/// </summary>
	public static Dictionary<int,MapInfo> PlaceMap=new Dictionary<int, MapInfo> ();
	public struct MapInfo
	{
		public float potx;
		public float poty;
		public string place;
		public string city;
	}

	WWW www;
	string googleurl;
	public string nowPlace = string.Empty;
	public string ak="YOUR_BAIDU_MAP_AK";

	/// <summary>
	/// Set while the UpdatePlace coroutine runs and cleared on a network error or after the
	/// response is handled, so an UpdatePlace call made during a request is dropped.
	/// </summary>
	public bool inQuery = false;

	/// <summary>
	/// Equatorial radius in kilometers, so GetDistance returns kilometers.
	/// </summary>
	const double EARTH_RADIUS = 6378.137; 

	public void UpdatePlace(float lon, float lat)
	{
		if (inQuery) {
			return;
		}

		inQuery = true;
		// Latitude goes first in the latlng query, even though UpdatePlace takes longitude first.
		googleurl = "http://maps.googleapis.com/maps/api/geocode/json?latlng=" + lat + "," + lon + "&sensor=false&language=zh-CN";
		StartCoroutine(getlocalinfo(googleurl)); 
	}

	IEnumerator getlocalinfo(string url) 
	{ 
		using (www = new WWW(url))
		{
			yield return www; 
			if (www.error != null) 
			{
				Debug.LogWarning("google location service error");
				inQuery = false;
				yield break;
			}
						
			JSONNode json = JSON.Parse(www.text);
			JSONNode results = json["results"]; 
			
			if (results.Count > 0)  
			{ 
				// Reads the first result, which the Count > 0 check guarantees exists.
				JSONNode firstResult = results[0];
				nowPlace = firstResult["formatted_address"].Value;
				Debug.Log("nowPlace " + nowPlace);
				// Calls SetPlace on every component of this GameObject that defines it.
				// DontRequireReceiver keeps this from erroring when none does.
				SendMessage ("SetPlace", nowPlace, SendMessageOptions.DontRequireReceiver);
			} 			

			// Reached whether or not any result came back, so an empty result list still releases
			// the guard and leaves nowPlace unchanged.
			inQuery = false;
		}
	}

	public bool isInQuery()
	{
		return inQuery;
	}

	public void RequestLocation(float lat, float lon, Action<bool, string, string> result)
	{
		StartCoroutine (BaidGetLocation (lat, lon, result));
	}

	/// <summary>
	/// Queries the Baidu reverse geocoder and reports through result, which may be null: (true,
	/// city+district, city) on success, otherwise (false, empty, empty).
	/// </summary>
	IEnumerator BaidGetLocation(float lat, float lon, Action<bool, string, string> result)
	{
        string baidurl = "http://api.map.baidu.com/geocoder/v2/?output=json&location=" + lat + "," + lon + "&ak=" + ak;
        string reqOutPut = string.Empty;
        using (WWW www = new WWW(baidurl))
        {
            yield return www;
            if (www.error != null)
            {
                if (result != null)
                    result(false, string.Empty, string.Empty);
                yield break;

            }
            // The body is copied out before the using block disposes the request, and parsing
            // happens after that.
            reqOutPut = www.text;
        }

        JSONNode json = JSON.Parse(reqOutPut);
        // Baidu signals success with status "0". Any other status reports failure and logs the
        // status.
        if (json["status"].Value == "0")
        {
            JSONNode tempresult = json["result"];
            JSONNode addressComponent = tempresult["addressComponent"];

            // Joins city and district, so city "A" and district "B" give "AB". The result is empty
            // only when both parts are empty, which counts as failure.
            string sublocality = (string)addressComponent["city"] + (string)addressComponent["district"];
            string city = (string)addressComponent["city"];
            if (sublocality == string.Empty)
            {
                if (result != null)
                    result(false, string.Empty, string.Empty);
                yield break;
            }
            if (result != null)
                result(true, sublocality, city);

            yield break;
        }
        else
        {
            if (result != null)
                result(false, string.Empty, string.Empty);
            Debug.LogError("Get location code: " + json["status"]);

        }        
	}


	/// <summary>
	/// Google reverse-geocode variant. It walks the results for the first entry whose first type is
	/// sublocality or sublocality_level_1 and reports that entry's formatted address.
	/// </summary>
	IEnumerator GetLocation(float lat, float lon, Action<bool, string> result)
	{
		string url = string.Format("http://maps.googleapis.com/maps/api/geocode/json?latlng={0},{1}&sensor=false", lat, lon);
		string reqOutPut = string.Empty;
			
		Debug.LogError(url);
		
		using (WWW www = new WWW(url))
		{
			yield return www;
			if (www.error != null)
			{
				Debug.LogError(www.error);
			
				if (result != null)
					result(false, string.Empty);
	
				yield break;
			}
						
			reqOutPut = www.text;
		}

		Debug.Log("Get location: " + reqOutPut);

		JSONNode json = JSON.Parse(reqOutPut);
		if (json["status"].Value.Equals("OK"))
		{
			JSONNode results = json["results"];
			
			if (results.Count > 0)  
			{ 
				string sublocality = string.Empty;

				foreach (JSONNode entry in results.AsArray)
				{
					if (entry["types"][0].Value.Equals("sublocality") || entry["types"][0].Value.Equals("sublocality_level_1"))
					{
						sublocality = entry["formatted_address"].Value;

						if (result != null)
							result(true, sublocality);
	
						// Returns here so the failure logs and callback below run only when no
						// entry matched or the status was not OK.
						yield break;
					}
				}
			}
		}

		Debug.LogError("Get location: " + json["status"].Value);
		
		Debug.LogError("error code: " + reqOutPut);
				
		if (result != null)
			result(false, string.Empty);
	}

	/// <summary>
	/// Computed locally, not over the network: GetDistance's kilometers times 1000, truncated to
	/// whole meters. The callback always reports success with empty address strings.
	/// </summary>
	public void RequestDistance(float lat1, float lng1, float lat2, float lng2, Action<bool, string, string, int> result)
	{
		if (result != null)
			result(true, string.Empty, string.Empty, (int)(GetDistance( lat1, lng1, lat2, lng2) * 1000));
	}

	/// <summary>
	/// Baidu direction variant. Names come from the cname fields and the distance from the first
	/// route. A routes value of "null" means there is no route and reports failure.
	/// </summary>
	IEnumerator BaiDuGetDistance(float lat1, float lng1, float lat2, float lng2, Action<bool, string, string, int> result)
	{
		string BaiDuUrl = string.Format("http://api.map.baidu.com/direction/v1?origin={0},{1}&destination={2},{3}&output=json&ak="+ak+"&origin_region={0},{1}&destination_region={2},{3}&region={0},{1}", lat1, lng1, lat2, lng2);
		string reqOutPut = string.Empty;
		using (WWW request = new WWW(BaiDuUrl))
		{
			yield return request;
			if (request.error != null)
			{
				if (result != null)
					result(false, string.Empty, string.Empty, 0);
				yield break;
			}
			
			reqOutPut = request.text;

		}


		JSONNode json = JSON.Parse(reqOutPut);
		if (json["status"].Value.Equals("0"))
		{
		
			JSONNode resultnode = json["result"];
			JSONNode destination = resultnode["destination"];
			JSONNode origin = resultnode["origin"];
			
			string destination_addresses = (string)destination["cname"];
			string origin_addresses = (string)origin["cname"];
			if (resultnode["routes"].Value == "null")
			{
				if(result!=null)
					result(false,string.Empty,string.Empty,0);
			}
			else
			{
				JSONNode routes = resultnode["routes"];
				int distance = routes[0]["distance"].AsInt;
		

				if (result != null)
					result(true, origin_addresses, destination_addresses, distance);
			}
							
		}
		else
		{
			PriteNor.Debugger.LogError(json["status"].Value);

			
			if (result != null)
				result(false, string.Empty, string.Empty, 0);
		}
	}

    /// <summary>
    /// Google distance-matrix variant. It reports the first origin address, the first destination
    /// address and the distance value of the first row's first element.
    /// </summary>
    IEnumerator GetDistance(float lat1, float lng1, float lat2, float lng2, Action<bool, string, string, int> result)
	{	
		string url = string.Format("http://maps.googleapis.com/maps/api/distancematrix/json?origins={0},{1}&destinations={2},{3}&language=zh-CN&sensor=false", lat1, lng1, lat2, lng2);
		string reqOutPut = string.Empty;
		using (WWW request = new WWW(url))
		{
			yield return request;
			if (request.error != null)
			{
				if (result != null)
					result(false, string.Empty, string.Empty, 0);
				yield break;
			}
			
			reqOutPut = request.text;
		}

		Debug.Log("request map geo location: " + reqOutPut);		
		
		JSONNode json = JSON.Parse(reqOutPut);
		if (json["status"].Value.Equals("OK"))
		{
			
			string destination_addresses = (string)json["destination_addresses"][0];
			string origin_addresses = (string)json["origin_addresses"][0];
			int distance = json["rows"][0]["elements"][0]["distance"]["value"].AsInt;
			
			if (result != null)
				result(true, origin_addresses, destination_addresses, distance);
			
		}
		else
		{
            PriteNor.Debugger.LogError(json["status"].Value);
			
			if (result != null)
				result(false, string.Empty, string.Empty, 0);
		}
	}


    public static string DistanceString(int distance)
    {
		// Negative values get their own key. Otherwise the bands are 0-199, 200-499, 500-1999 and
		// 2000-4999, with 5000 and up last; for example, 350 falls in the 500 band.
		if (distance < 0)
			return L10N.Localize("附近");
		
		if (0 <= distance && distance < 200)
			return L10N.Localize("200米以内");

		if (200 <= distance && distance < 500)
			return L10N.Localize("500米以内");
		
		if (500 <= distance && distance < 2000)
			return L10N.Localize("2000米以内");

        if (2000 <= distance && distance < 5000)
			return L10N.Localize("5000米以内");
		
		return L10N.Localize("5000米以外");
    }

	static double rad(double d) 
	{
		return d * Math.PI / 180.0;
	}   
	
	/// <summary>
	/// Haversine great-circle distance in kilometers, rounded to four decimals. Example: lat1 1,
	/// lat2 0, same longitude gives a = 0.017453 rad, so the result is 2*asin(sin(a/2)) = a, and a
	/// times 6378.137 is about 111.3195 km.
	/// </summary>
	public static double GetDistance(double lat1, double lng1, double lat2, double lng2) 
	{
		double radLat1 = rad(lat1);   
		double radLat2 = rad(lat2);   
		double a = radLat1 - radLat2;   
		double b = rad(lng1) - rad(lng2);   
			
		double result = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a/2), 2) + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b/2), 2)));   
		result = result * EARTH_RADIUS;
		result = Math.Round(result * 10000) / 10000;

		return result;
	}  
    /// <summary>
    /// Backing field for the singleton returned by GetInstance.
    /// </summary>
    private static MapPlace mapplace = null;

	//update=================================开始
	public static MapPlace GetInstance()
	{
		// On first use, creates the component on a new GameObject that survives scene loads. Later
		// calls return the same component.
		if (mapplace == null)
		{
			GameObject go = new GameObject("MapPlace");
			mapplace = go.AddComponent<MapPlace>();
			GameObject.DontDestroyOnLoad(go);           
		}
		return mapplace;
	}

    /// <summary>
    /// Zero coordinates short-circuit to the localized unknown text, and an exact cache hit answers
    /// at once. Otherwise a Baidu lookup answers and stores the result under uid.
    /// </summary>
    public void GetPlaceStr(int uid, float potx, float poty, Action<string, string> callBack) {
        string placestr = L10N.Localize("地理位置未知");
		PriteNor.Debugger.LogError("---------------------Gpsx:"+potx+"Gpsy:"+poty);
        // The early exit needs both coordinates to be exactly zero and callBack to be non-null. In
        // any other case the lookup proceeds.
        if (potx == 0f && poty == 0f && callBack != null) {
			callBack(L10N.Localize("地理位置未知"), string.Empty);
            return;
        }

        // A hit needs exact float equality on both coordinates. If the user has moved, a fresh
        // request is made and it overwrites the entry.
        if (PlaceMap.ContainsKey (uid)) {
			if(PlaceMap[uid].potx == potx)
			{
				if(PlaceMap[uid].poty == poty)
				{
					if (callBack != null)
					{
						callBack(PlaceMap[uid].place,PlaceMap[uid].city);
						return;
					}
				}
			}
		}

       
        // On failure the callback still fires, with placestr still holding the localized unknown
        // text and city as the empty string from the failed lookup.
        this.RequestLocation(potx, poty, delegate(bool result, string place, string city) {
			if(result)
			{
				PriteNor.Debugger.LogError("Gps reslut："+place);
				MapInfo map=new MapInfo();
				map.place=place;
				map.city=city;
				map.potx = potx;
				map.poty = poty;
				placestr = place;
				PlaceMap[uid]=map;
				
				// Once the map holds more than 50 entries, one entry other than uid is removed:
				// the last one the enumeration visits. This keeps the entry just stored and brings
				// the count back to 50.
				int key=0;
				if(PlaceMap.Count>50)
				{
					foreach (var info in PlaceMap) {
						if(info.Key==uid)
							continue;
						key=info.Key;
					}
					PlaceMap.Remove(key);
				}
			}
			
			if (callBack != null)
				callBack(placestr, city);
        }); 
    }
	//update=================================结束
}
