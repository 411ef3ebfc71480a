using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Holds one lazily created instance plus the point-sounds it spawned, so those sounds can be
/// destroyed together.
/// </summary>
public class AudioManager : MonoBehaviour
{
	private const string path = "Music/";
	private static AudioManager mThis = null;
	static public float audioVolume = 0.7f;
	public AudioClip constClickClip;

	public List<GameObject> audioList = new List<GameObject>();


	/// <summary>
	/// Creates the manager on first call; a manager placed in a scene is not picked up because
	/// mThis is only set here.
	/// </summary>
	public static AudioManager GetIntance()
	{
		if (mThis == null)
		{
			GameObject gomanager = new GameObject("AudioManager");
			mThis = gomanager.AddComponent<AudioManager>();
		}
		return mThis;
	}

	/// <summary> 清理多段音效 </summary>
	public void CleanAudioList()
	{
		for (int i = 0; i < audioList.Count; i++)
		{
			if (audioList[i] != null)
			{
				Destroy(audioList[i]);
			}
		}
		audioList.Clear();
	}

	private void Awake()
	{
		constClickClip = Resources.Load(path + "M_M1") as AudioClip;
	}


	//================================ play sounds as a component ==============================


	/// AudioSource utterance (AudioClip clip, Transform emitter).
	/// Parameters:
	///  clip: Clip to play.
	///  emitter: If provided, the sound will be emitted from attached Transform so
	/// that when the transform moves, so will the sound.
	///  Each of the Audio() static methods will return the AudioSource because the audio system needs
	/// it, but this source is also useful for canceling the sound or controlling its emitter if the sound
	/// is long.
	/// The source will be destroyed on its own once the clip is finished.
	public AudioSource Play(AudioClip clip, Transform emitter)
	{
		return Play(clip, emitter, 1f, 1f);
	}
	//Extra: AudioSource volume & AudioSource utterance (AudioClip clip, Transform emitter). 

	/// 
	/// AudioSource utterance (AudioClip clip,	Transform emitter, float volume).
	/// 
	/// Parameters:
	///  clip: Clip to play.
	///  emitter: If provided, the sound will be emitted from attached Transform so
	/// that when the transform moves, so will the sound.
	///  volume: The volume from 0 to 1.
	///  Each of the Audio() static methods will return the AudioSource because the audio system needs
	/// it, but this source is also useful for canceling the sound or controlling its emitter if the sound
	/// is long.
	/// The source will be destroyed on its own once the clip is finished.
	public AudioSource Play(AudioClip clip, Transform emitter, float volume)
	{
		return Play(clip, emitter, volume, 1f);
	}
	//Extra: Everything & AudioSource utterance (AudioClip clip, Transform emitter).  
	//This one is the most full-featured using all available options.

	/// 
	/// AudioSource utterance (AudioClip clip,	Transform emitter,	float volume, float pitch).
	/// 
	/// Parameters:
	///  clip: Clip to play.
	///  emitter: If provided, the sound will be emitted from attached Transform so
	/// that when the transform moves, so will the sound.
	///  volume: The volume from 0 to 1.
	///  pitch: Pitch shift down or up as appropriate, default is 1.
	///  Each of the Audio() static methods will return the AudioSource because the audio system needs
	/// it, but this source is also useful for canceling the sound or controlling its
	/// emitter if the sound is long.
	/// The source will be destroyed on its own once the clip is finished.
	public AudioSource Play(AudioClip clip, Transform emitter, float volume, float pitch)
	{
		// A global volume of exactly zero skips playback altogether, so callers get null and must
		// check for it.
		if (audioVolume == 0)
		{
			return null;
		}
		GameObject go = new GameObject("Audio: " + clip.name);
		// The source is parented to the emitter, so destroying the emitter also cuts the sound
		// short.
		go.transform.position = emitter.position;
		go.transform.parent = emitter;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		// The volume argument is ignored here; the global audioVolume is always used.
		source.volume = audioVolume;
		// Spatial blend 0 makes the sound fully 2D; position and emitter do not change how it is
		// heard.
		source.spatialBlend = 0f;
		source.pitch = pitch;
		source.Play();
		// The object is removed after the clip length; a pitch other than 1 changes real play time
		// but not this timer.
		Destroy(go, clip.length);
		return source;
	}

	public void Play(AudioClip clip, bool delay = false)
	{
		if (audioVolume == 0)
		{
			return;
		}
		GameObject go = new GameObject("Audio: " + clip.name);
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = audioVolume;
		source.spatialBlend = 0f;
		source.Play();
		// With delay, destruction is scheduled one extra second after clip.length, so the object
		// lives for length plus 1 second.
		if (delay)
		{
			CoroutineManager.Add(DestroySound(go, clip.length));
		}
		else
		{
			Destroy(go, clip.length);
		}
	}


	private IEnumerator DestroySound(GameObject go, float time)
	{
		// Waits one second first; the total lifetime of the object is then 1 second plus the clip
		// length.
		yield return new WaitForSeconds(1f);
		Destroy(go, time);
	}


	public GameObject PlayObj(AudioClip clip)
	{
		if (audioVolume == 0)
		{
			return null;
		}
		GameObject go = new GameObject("Audio: " + clip.name);
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = audioVolume;
		source.spatialBlend = 0f;
		source.Play();
		Destroy(go, clip.length);
		return go;
	}

	//================================ play sounds as a position ==============================
	/// Play audio at a point by spawning a temporary GameObject with an CF.Audio source
	/// that is destroyed automatically upon completion of the clip.
	/// Parameters:
	///  clip: Clip to play.
	///  Vector3 point: Point where sound will be played, in global space.
	public AudioSource Play(AudioClip clip, Vector3 point)
	{
		return Play(clip, point, 1f, 1f);
	}

	/// Play audio at a point by spawning a temporary GameObject with an CF.Audio source
	/// that is destroyed automatically upon completion of the clip.
	/// Parameters:
	///  clip: Clip to play.
	///  volume: The volume from 0 to 1.
	///  Vector3 point: Point where sound will be played, in global space.
	public AudioSource Play(AudioClip clip, Vector3 point, float volume)
	{
		return Play(clip, point, volume, 1f);
	}

	/// Play audio at a point by spawning a temporary GameObject with an CF.Audio source
	/// that is destroyed automatically upon completion of the clip.
	/// Parameters:
	///  clip: Clip to play.
	///  volume: The volume from 0 to 1.
	///  Vector3 point: Point where sound will be played, in global space.
	///  pitch: Pitch shift down or up as appropriate, default is 1.
	public AudioSource Play(AudioClip clip, Vector3 point, float volume, float pitch)
	{
		if (audioVolume == 0)
		{
			return null;
		}
		GameObject go = new GameObject("Audio: " + clip.name);
		go.transform.position = point;
		// Kept across scene loads so a sound started just before a load plays to the end.
		DontDestroyOnLoad(go);
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = audioVolume;
		source.spatialBlend = 0f;
		source.pitch = pitch;
		source.Play();
		Destroy(go, clip.length);
		// Tracked so CleanAudioList can stop these sounds early; destroyed entries stay in the
		// list until the next cleanup.
		if (!audioList.Contains(go))
		{
			audioList.Add(go);
		}
		return source;
	}

	//================================ Cycle Music ==============================
	public static GameObject PlayCycle(string audioUrl)
	{
		if (string.IsNullOrEmpty(audioUrl))
		{
			return null;
		}
		AudioClip clip = Resources.Load<AudioClip>(path + audioUrl);
		if (clip)
		{
			return PlayCycle(clip);
		}
		return null;
	}


	/// <summary>
	/// The loop never ends by itself; the caller owns the returned object and must pass it to
	/// StopCycle.
	/// </summary>
	public static GameObject PlayCycle(AudioClip clip)
	{
		GameObject go = new GameObject(clip.name);
		UnityEngine.Object.DontDestroyOnLoad(go);
		AudioSource source = go.AddComponent<AudioSource>();
		source.loop = true;
		source.clip = clip;
		source.volume = audioVolume;
		source.Play();
		return go;
	}

	// 停止循环音效
	public static void StopCycle(GameObject go)
	{
		if (go != null)
		{
			Destroy(go);
		}
	}


	// 游戏全局播放动作音频，参数为文件名称
	public static float Play(string audioUrl)
	{
		if (string.IsNullOrEmpty(audioUrl))
		{
			return 0;
		}
		AudioClip clip = Resources.Load<AudioClip>(path + audioUrl);
		if (clip)
		{
			// Plays at the origin, which has no effect on hearing because the source is 2D.
			GetIntance().Play(clip, Vector3.zero);
			return clip.length;
		}
		return 0;
	}

	public static void Play(string audioUrl, bool delay)
	{
		if (string.IsNullOrEmpty(audioUrl))
		{
			return;
		}
		AudioClip clip = Resources.Load<AudioClip>(path + audioUrl);
		if (clip)
		{
			GetIntance().Play(clip, delay);
		}
	}
}
