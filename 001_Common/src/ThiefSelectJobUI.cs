/*
 * Shows two job cards sent by the server; clicking one sends its job id as a DaoZeiXuanPai exec
 * request and destroys the panel. ShowUI loads the panel, fills it through SetData and schedules
 * its destruction for the time left on the server countdown, so an unanswered choice just
 * disappears.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using PriteNor;

/// <summary>
/// 神偷选牌系统
/// </summary>
public class ThiefSelectJobUI : UIBase
{
	Transform Img_job1;
	Transform Img_job2;

	private int firstJob;
	private int secondJob;

	private AtlasCollection atlasCollection;

	private void Awake()
	{
		Img_job1 = transform.Find("Img_job1");
		Img_job2 = transform.Find("Img_job2");
		atlasCollection = GetComponent<AtlasCollection>();
	}

	/// <summary>
	/// Only the first two entries are used; a list with fewer than two throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public void SetData(List<int> objs,RoomUI roomUI)
	{
		firstJob = objs[0];
		secondJob = objs[1];
		atlasCollection.ChangeSprite(Img_job1.GetComponent<Image>(), GameData.Instance.GetJobBigTexture((Job)firstJob));
		atlasCollection.ChangeSprite(Img_job2.GetComponent<Image>(), GameData.Instance.GetJobBigTexture((Job)secondJob));
	}
	public static  void ShowUI(List<int> data,RoomUI roomUI,long endPoint, int countdown)
	{
		GUIManager.Instance.LoadChildUI ("ThiefSelectJobUI",(ThiefSelectJobUI script) => 
			{
				script.SetData (data , roomUI);
				// endPoint is read as milliseconds since the Unix epoch; elapsed whole seconds are
				// floored and subtracted from countdown, e.g. countdown 15 with 4.7 s elapsed
				// destroys the panel after 11 s.
				DateTime origin = new DateTime (1970, 1, 1, 0, 0, 0);
				DateTime timeWhenSelectGuoRequestWasReceived = origin.AddMilliseconds (endPoint);
				Destroy (script.gameObject, countdown -
				Mathf.FloorToInt((float)((DataPool.Instance.ServerTimeUtc - timeWhenSelectGuoRequestWasReceived).TotalMilliseconds/1000)));

			});
	}

	protected override void OnAddListener()
	{
		Img_job1.GetOrAdd<uEventListener>().PointerClicked += OnImg_job1Click;
		Img_job2.GetOrAdd<uEventListener>().PointerClicked += OnImg_job2Click;
	}
	protected override void OnRemoveListener()
	{
		Img_job1.GetOrAdd<uEventListener>().PointerClicked -= OnImg_job1Click;
		Img_job2.GetOrAdd<uEventListener>().PointerClicked -= OnImg_job2Click;
	}
	/// <summary>
	/// 点击职业
	/// </summary>
	/// <param name="obj">Event data.</param>
	void OnImg_job1Click(PointerEventData obj)
	{
		// Sends the stored job id, not the card position.
		GameBackend.PlayerExecRequest(protocol.v2.PlayerExecType.DaoZeiXuanPai,firstJob);
		Destroy (gameObject);
	}
	void OnImg_job2Click(PointerEventData obj)
	{
		GameBackend.PlayerExecRequest(protocol.v2.PlayerExecType.DaoZeiXuanPai,secondJob);
		Destroy (gameObject);
	}
}
