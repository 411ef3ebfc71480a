/*
 * Plays a sound from Resources through AudioManager.Play with delay on. UIClickPlaySound plays on
 * each click, through the Button if there is one or through a uEventListener added when missing.
 * UIPlaySound plays when its object is enabled and disabled. Empty paths play nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIClickPlaySound : MonoBehaviour
{
	[HideInInspector]
	public string SoundClipPath;
	
	public void Awake()
	{
		// SoundClipPath is read at click time, so changing it after Awake still takes effect.
		Button b = gameObject.GetComponent<Button>();
		if (b != null)
		{
			b.onClick.AddListener(PlaySound);
		}
		else
		{
			uEventListener ued = gameObject.GetComponent<uEventListener>();
			if (ued == null)
			{
				ued = gameObject.AddComponent<uEventListener>();
			}
			ued.PointerClicked += UEventPlaySound;
		}
	}

	private void UEventPlaySound(PointerEventData obj)
	{
		PlaySound();
	}

	void PlaySound()
	{
		if (!string.IsNullOrEmpty(SoundClipPath))
		{
			AudioManager.Play(SoundClipPath, true);
		}
	}
}


public class UIPlaySound : MonoBehaviour
{
	[HideInInspector]
	public string OpenSoundClipPath;
	[HideInInspector]
	public string CloseSoundClipPath;
	
	public void OnEnable()
	{
		PlaySound(OpenSoundClipPath);
	}

	public void OnDisable()
	{
		PlaySound(CloseSoundClipPath);
	}

	void PlaySound(string SoundClipPath)
	{
		if (!string.IsNullOrEmpty(SoundClipPath))
		{
			AudioManager.Play(SoundClipPath, true);
		}
	}
}
