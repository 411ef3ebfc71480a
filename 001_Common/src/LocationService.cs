/*
 * Keeps one persistent component that reads the device position and stores longitude, latitude and
 * altitude in public fields for other code. Instance creates a GameObject that survives scene
 * loads when none exists, and Awake destroys any later copy. Start wakes the location service
 * every ten minutes in a loop. StartGPS runs ActivateGPS for a single fix, which fills the fields,
 * sets gpsValid and stops the service. LocationPlaceAndCity passes the stored coordinates to
 * MapPlace and forwards its place and city to the caller.
 */
using UnityEngine;
using System.Collections;
using System;
using Ionic.Zlib;



public class LocationService : MonoBehaviour
{
    private static LocationService instance;

    //定位信息
    public float lon;  //经度
    public float lat;  //纬度
    public float alt;  //海拔

    public bool gpsRunning;
    public bool gpsValid;

    public float gpsAccuracy = 90;
    public float gpsUpdateDistance = 90;

    public static LocationService Instance
    {
        get
        {
            // Created lazily on first access and kept across scene loads, so the stored
            // coordinates stay available between scenes.
            if (instance == null)
            {
                GameObject obj = new GameObject("_LocationService");
                instance = obj.AddComponent<LocationService>();
                DontDestroyOnLoad(obj);                                        
            }
            return instance;
        }
    }

    public void LocationPlaceAndCity(Action<string,string> callBack){
        // Uses whatever lon and lat hold now, which are zero until a fix has been read; the
        // callback is null-checked, so it may be null.
        MapPlace.GetInstance().GetPlaceStr(DataPool.Instance.LocalUID, lon, lat,
            (place,city) =>
            {               
                if (callBack != null)
                {
                    callBack(place, city);
                }
            });
    }

    // Use this for initialization
    private void Awake() {
        // A second instance, for example one placed in a newly loaded scene, destroys its whole
        // GameObject, so the first one stays the only one.
        if (instance != null) {
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
        }
    }

    /// <summary>
    /// Each pass starts the service, gives it 20 seconds, stops it if it is running, then waits 600
    /// seconds (10*60); this loop reads no coordinates itself.
    /// </summary>
    IEnumerator Start ()
	{
		while (Application.isPlaying) {
			Debug.Log ("starting location service.");
			Input.location.Start (gpsAccuracy, gpsUpdateDistance);
			yield return new WaitForSeconds (20.0f);

			if (Input.location.status == LocationServiceStatus.Running) {
				Input.location.Stop ();
			} else {
				Debug.Log ("Location Service Failed..");
			}

			yield return new WaitForSeconds (10*60);
			// just wait 10 min before checking again.
		}
  
        Input.location.Stop();
        yield return null;
	}
		
	public void StartGPS() {
		// gpsRunning keeps a second call from starting another ActivateGPS while one is still
		// waiting for the service.
		if (!gpsRunning) {
			StartCoroutine (ActivateGPS ());
		}
	}

    public void StopGPS()
    {
        Input.location.Stop();
        gpsRunning = false;
    }
		
    public bool IsEnabledByUser(){
        return Input.location.isEnabledByUser;
    }

	void OnApplicationQuit() {
		StopAllCoroutines ();
		Input.location.Stop ();
	}

	IEnumerator ActivateGPS(){
		gpsRunning = true;
		Input.location.Start (gpsAccuracy , gpsUpdateDistance);
		float duration = 0f;
		// Waits up to 20 seconds (about 200 polls of 0.1 seconds); the timeout logs, stops the
		// service and clears gpsRunning, as do a failed or answering service.
		while (duration < 20.0f)  {
			if (Input.location.status == LocationServiceStatus.Running || Input.location.status == LocationServiceStatus.Failed) {
				break;
			}
			yield return new WaitForSeconds (0.1f);
			duration += 0.1f;
		}

		if (duration >= 20.0f) {
			Input.location.Stop ();
			gpsRunning = false;
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				Debug.LogWarning ("**** LocationService Timed out");
			} 
		}

		if (Input.location.status == LocationServiceStatus.Failed) {
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				Debug.LogWarning ("**** User declined LocationService?");
			}
			gpsRunning = false;
		}

		// Only this branch writes the coordinates and sets gpsValid; nothing in this class sets
		// gpsValid back to false, so it stays true after a later failed attempt.
		if (Input.location.status == LocationServiceStatus.Running) {
            lon = Input.location.lastData.longitude;
            lat = Input.location.lastData.latitude;
            alt = Input.location.lastData.altitude;
			gpsValid = true;
			gpsRunning = false;
			Input.location.Stop ();
			yield return null;
		}

	}
}
