/*
 * Drives one seat tile in the room's player list. Awake caches the tile's child widgets, CreateBox
 * binds the tile to a RoomUI, and the tile is then filled from or cleared of a player's uid,
 * showing name, equipment and the ready, death, offline, police, job and skill markers. A click
 * goes either to the player profile popup or to roomUI.OnPlayerItemClick, depending on room state.
 * The static PlayerClickButtonEvent lets every enabled tile clear its selection or its markers at
 * once. Game start, game end and voice-volume notifications arrive through events subscribed in
 * OnEnable and dropped in OnDisable, and skill and VIP effects are loaded from asset bundles.
 */
using protocol.v2;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 管理左边大块中的每个块状UI
/// </summary>
public class PlayerClickButton : MonoBehaviour
{

	/// <summary>
	/// 类型为0时只取消全体选中；类型为1时，取消狼人同伴座位号和技能图片
	/// </summary>
	public static Action<int> PlayerClickButtonEvent;	//某个玩家被点击后发出的事件
	/// <summary>
	/// -1 marks an empty seat: OnItemClick ignores clicks and CleanPlayerInfo returns early while
	/// it holds; SetRemotePlayerInfo only replaces it with a positive uid that is found in
	/// roomUI.remotePlayerInfoList.
	/// </summary>
	private int uid = -1;
	
	Transform Lbl_num;
	Transform Lbl_name;
	Image Comp_name;
	Transform Lbl_vip;
	Transform Comp_reday;
	Transform Comp_notReady;
	Transform Img_selected;
	Transform Img_death;
	Transform Img_offLine;
	Transform Comp_policeBadge;
	Transform Comp_willToBePolice;
	Transform Comp_exitPolice;
	Image Comp_skill;
	Transform Img_trumpet;
	Transform Lbl_chatContent;
	Transform Img_vote;
	Image Comp_job;
	Image Img_job;
	Transform Comp_equipsVipBox;
	Transform Comp_equipsBox;
	CanvasGroup Comp_equipsBoxCanvasGroup;
	/// <summary>
	/// Children greyed by the last SetEquipGrey(true) call, kept so SetEquipGrey(false) restores
	/// exactly those and no others.
	/// </summary>
	List<Transform> greyChildList = new List<Transform>();
	Transform Img_null;
	Transform Comp_VipShow;
	uEventListener listener;
	Transform Comp_grid;
	Transform Comp_werewolfSeatNum;
	Transform Img_lock;
	CustomizableCharacter customizableCharacter;
	RoomUI roomUI;
	RemotePlayerInfo remotePlayerInfo;
	/// <summary>
	/// Seat number from CreateBox; roomUI.uidAndSeatNumDic and roomUI.playerClickButtonList use
	/// this numbering.
	/// </summary>
	public int seatNum;
	IEnumerator bubbleLifeCycle;
	/// <summary>
	/// The numeric values matter: they are the key into GameData.skillPrefabDic and form the asset
	/// name in GetSkillPrefabByJob, e.g. 7 gives "tx_jn_07".
	/// </summary>
	public enum SkillImage
	{
		None = 0,
		YuYanJiaYanRen = 2,		//语言家言
		NvWuDuRen = 3,		//女巫毒
		NvWuJiuRen = 4,		//女巫救
		HunXueErHunRen = 1,		//混血儿混
		LieRenDaiRen = 7,		//猎人戴人
		ShouWeiShouRen = 6,		//守卫守人
		LangRenShaRen = 5,		//狼人杀人
		LangRenZiBao = 8		//狼人自爆
	}
	private SkillImage skillImage;
	/// <summary>
	/// Job known for this player, from SetJobImage calls without guess; it is handed to the profile
	/// popup and is not overwritten by the local player's marked guesses.
	/// </summary>
	private Job job;
	private bool isGoodPeople;
	/// <summary>
	/// Set by SetCampImage and cleared only by OnEndGameNotifyEvent, so it stays true for the rest
	/// of the game once a camp was shown.
	/// </summary>
	public bool isCheck;
	GameObject skillObj;
    /// <summary>
    /// Set in DownloadSkillToSet during OperProcessType.LiuChengHeBin for any skill other than
    /// LangRenShaRen, passed on to roomUI.OnPlayerItemClick, and reset by any
    /// PlayerClickButtonEvent.
    /// </summary>
    private bool selectedRepeat;
    private bool canSelectjob = true;

    /// <summary>
    /// Request flag set by VipShow and consumed by OnDressUp, so each request plays the VIP effect
    /// at most once, after the next dress-up.
    /// </summary>
    private bool isShowVip;

    private void Awake()
	{
		// Child paths must match the prefab hierarchy; a missing path leaves the field null and
		// the first method that uses it throws.
		Lbl_num = transform.Find("Comp_Num/Lbl_num");
		Lbl_name = transform.Find("Comp_name/Lbl_name");
		Comp_name = transform.Find("Comp_name").GetComponent<Image>();
		Lbl_vip = transform.Find("Comp_vip/Lbl_vip");
		Comp_reday = transform.Find("Comp_reday");
		Comp_notReady = transform.Find("Comp_notReady");
		Img_selected = transform.Find("Img_selected");
		Img_death = transform.Find("Img_death");
		Img_offLine = transform.Find("Img_offLine");
		Comp_policeBadge = transform.Find("Comp_policeBadge");
		Comp_willToBePolice = transform.Find("Comp_willToBePolice");
		Comp_exitPolice = transform.Find("Comp_exitPolice");
		Comp_skill = transform.Find("Comp_skill").GetComponent<Image>();
		Img_trumpet = transform.Find("Img_trumpet");
		Lbl_chatContent = transform.Find("Comp_chatContent/Lbl_chatContent");
		Comp_job = transform.Find("Comp_job").GetComponent<Image>();
		Img_job = transform.Find("Comp_job/Img_job").GetComponent<Image>();
        Comp_equipsVipBox = transform.Find("Comp_equipsVipBox");
		Comp_equipsBox = transform.Find("Comp_equipsVipBox/Comp_equipsBox");
		Comp_equipsBoxCanvasGroup = transform.Find("Comp_equipsVipBox/Comp_equipsBox").GetComponent<CanvasGroup>();
		Img_null = transform.Find("Comp_equipsVipBox/Img_null");
		Comp_VipShow = transform.Find("Comp_equipsVipBox/Comp_VipShow");
		Comp_werewolfSeatNum = transform.Find("Comp_werewolfSeatNum");
		Comp_grid = transform.Find("Comp_grid");
        Img_lock = transform.Find("Img_lock");
		listener = transform.GetOrAdd<uEventListener>();
		listener.PointerClicked += OnItemClick;
	}

	/// <summary>
	/// 其他的box被点击之后，该函数被响应
	/// </summary>
	/// <param name="type"></param>
	void OnOtherButtonClick(int type)
	{
        // Every broadcast clears the repeat flag; type 0 also deselects, type 1 clears werewolf
        // seat numbers and the skill effect, and any other type does nothing more.
        selectedRepeat = false;
        if (type == 0)
		{
            SetImageSelected(false);
		}
		else if (type == 1)
		{
            CancelWerewolfSeatNum();
            CancelSkillImage();
        }
	}

	/// <summary>
	/// 设置图片是否被选中
	/// </summary>
	/// <param name="selected"></param>
	public void SetImageSelected(bool selected)
	{
		// Only toggles when the state differs, so repeated calls with the same value leave the
		// object alone.
		if (Img_selected.gameObject.activeSelf != selected)
		{
			Img_selected.SetActive(selected);
		}
	}

	//打开玩家详情菜单
	void OpenComp_operRoot(bool inTheGame)
	{
        if (inTheGame)
        {
            // The callback stores the local player's mark on the server and shows it with guess
            // set, which leaves the job field unchanged; spectators get a prompt and nothing is
            // recorded.
            PersonalInfoMiniUI.ShowUI(remotePlayerInfo, inTheGame, roomUI.myJob, roomUI.roomInfo.baseInfo.jobs, isGoodPeople, job, job1 =>
            {
                if (!roomUI.isSit)
                {
                    MessageBox.Prompt(L10N.Localize("旁观者不能标记身份"), 3f);
                    return;
                }

                GameBackend.RecordIdentityRequest(uid, (int)job1);
                SetJobImage(job1, true);
            });
        }
        else
        {
            // Outside a game the popup gets no jobs, no job list and no callback, so it has
            // nothing to mark.
            PersonalInfoMiniUI.ShowUI(remotePlayerInfo, inTheGame, Job.None, null, false, Job.None,null);
        }
    }

    private void OnItemClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		
        // Empty seats ignore clicks.
        if (uid == -1)
            return;

        if (roomUI.roomInfo.baseInfo.process == 0)
        {
            OpenComp_operRoot(false);
        }
        else
        {
            if (!roomUI.isSit)
            {
                // Inside this branch process is nonzero, so the argument is true and a spectator
                // sees the in-game popup, whose marking callback then refuses them.
                OpenComp_operRoot(!(roomUI.roomInfo.baseInfo.process == 0));
                return;
            }

            if (roomUI.canExecProcess)
            {
                // While the room is taking actions a seated player's click is forwarded with this
                // seat's uid, whether it shows the death marker, and the repeat flag.
                roomUI.OnPlayerItemClick(uid, Img_death.gameObject.activeSelf, selectedRepeat);
            }
            else
            {
                OpenComp_operRoot(true);
            }
        }
            
	}

	/// <summary>
	/// 设置编号等基本信息
	/// </summary>
	/// <param name="num"></param>
	public void CreateBox(int num,RoomUI _roomUI)
	{
        // Sets roomUI, which nearly every other method dereferences, so this must run before any
        // other setter.
        seatNum = num;
		roomUI=_roomUI;
		Lbl_num.SetText(num.ToString());
        transform.Find("Comp_Num").GetComponent<NumberSprite>().Number = seatNum; 
	}
	
	/// <summary>
	/// 尝试解析对应的玩家信息
	/// </summary>
	/// <param name="_uid"></param>
	public void SetRemotePlayerInfo(int _uid)
	{
		// Zero and negative uids are ignored and leave the tile as it was.
		if (_uid <= 0)
		{
			return;
		}
        int _uid1 = _uid;

        // In the lobby (process 0) ready and speaking state are refreshed on every call, even for
        // the same uid; BeginSpeak shows no big portrait here, so it is safe to call before
        // remotePlayerInfo is set.
        if (roomUI.roomInfo.baseInfo.process == 0)
        {
            ReadyGame(roomUI.GetPlayerReadyState(_uid1));
            if (roomUI.currentSpeakUid == _uid1)
            {

                BeginSpeak(true, true);
                roomUI.OverrideLabelCountdown(_uid1);
            }
            else
            {

                BeginSpeak(false, true);
            }
        }
        else
        {
            // In game, a repeat call for the uid already shown returns without refreshing
            // anything.
            if (uid == _uid1)
            {
                return;
            }
            else
            {
                IntheGame();
            }

        }
		

		// If the uid is unknown the ready, speak or in-game markers above have already been
		// applied but uid and name stay as before.
		if (roomUI.remotePlayerInfoList.ContainsKey(_uid1) == false)
		{
			Debug.LogError("没有在玩家列表里面找到指定玩家");
			return;
		}
		RemotePlayerInfo playerInfo = roomUI.remotePlayerInfoList[_uid1];
		remotePlayerInfo = playerInfo;

        uid = _uid1;
        // The local player's own tile gets the "KuangXiaMe" frame, every other player "KuangXia".
        if (DataPool.Instance.IsSelf(uid))
        {
            roomUI.atlasCollection.ChangeSprite(Comp_name, "KuangXiaMe");
        }
        else
        {
            roomUI.atlasCollection.ChangeSprite(Comp_name, "KuangXia");
        }

        Img_null.SetActive(false);
		Lbl_name.SetText(playerInfo.name);
		Comp_name.transform.SetActive(true);
		// The vip label shows the player's uid.
		Lbl_vip.SetText(uid.ToString());
		ChangeEquips(playerInfo.equips);
	}

	/// <summary>
	/// 更换装备
	/// </summary>
	/// <param name="info"></param>
	public void ChangeEquips(EquipInfo info)
	{
		// The character is created once per tile and reused; later calls only redress it.
		if (customizableCharacter == null)
		{
			customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);
		}
        DressHelper.ChangeDress(info, customizableCharacter);
		Comp_equipsBox.SetActive(true);
		// The callback is reassigned on each call, so a VipShow request waits for whichever
		// dress-up invokes dressedUp next.
		customizableCharacter.dressedUp = OnDressUp;
	}

	void OnDressUp()
	{
		if (isShowVip)
		{
			isShowVip = false;
			VipShowUI();
		}
	}

	/// <summary>
	/// 收到开局通知之后刷新界面
	/// </summary>
	public void IntheGame()
	{
		OnBeginGameNotifyEvent(null);
	}
	
	/// <summary>
	/// 准备之后刷新界面
	/// </summary>
	/// <param name="ready"></param>
	public void ReadyGame(int ready)
	{
		SetReadyState(ready);
	}

    public void LockBox()
    {
        Img_lock.SetActive(true);
        Img_null.SetActive(false);
    }

    /// <summary>
    /// 恢复初始状态
    /// </summary>
    public void CleanPlayerInfo()
	{
		// Calling this on an empty seat is a no-op.
		if (uid == -1)
		{
			return;
		}

        // The trumpet is hidden before uid is reset to -1.
        BeginSpeak(false, true);
		uid = -1;
		remotePlayerInfo = null;
		Lbl_name.SetText(string.Empty);
		Comp_name.transform.SetActive(false);
		Lbl_vip.SetText(string.Empty);
		Comp_notReady.SetActive(false);
		Comp_reday.SetActive(false);
		Img_null.SetActive(true);
		
		if (skillObj!=null)
		{
			DestroyImmediate(skillObj);
		}
		// Type 2 matches no case in SetPoliceImage, so this only hides all three police markers.
		SetPoliceImage(2);
		SetJobImage(Job.None);
		// Death 0 only hides the marker; the uid stays in roomUI.deathUidList.
		SetDeathState( 0, false, false);
        SetOffLineState(false);
        SetImageSelected(false);
		Comp_equipsBox.SetActive(false);
		// Equipment children are deactivated but kept, for reuse by the next ChangeEquips; VIP
		// effect instances are destroyed.
		Comp_equipsBox.SetChildrenActive(false);
		isShowVip = false;
		Comp_VipShow.SetActive(false);
		Comp_VipShow.DestroyChildren();
	}
    
	public void SetReadyState(int ready)
	{
		// Only 0 means not ready; any other value, including negatives, shows the ready marker.
		if (ready == 0)
		{
			Comp_notReady.SetActive(true);
			Comp_reday.SetActive(false);
		}
		else
		{
			Comp_notReady.SetActive(false);
			Comp_reday.SetActive(true);
		}
	}

	/// <summary>
	/// 设置身份图
	/// </summary>
	/// <param name="_job"></param>
	public void SetJobImage(Job _job,bool guess=false)
    {
        // A guess changes only the picture, so the stored job still reflects known information.
        if (guess==false)
        {
            job = _job;
        }
		if (_job == Job.None)
		{
			Comp_job.gameObject.SetActive(false);
			return;
		}
        Comp_job.transform.SetActive(true);
		// Restarting every tween on the frame replays its appearance animation each time the job
		// is set.
		uTools.uTweener[] tween = Comp_job.GetComponents<uTools.uTweener>();
		for (int i = 0; i < tween.Length; i++)
		{
			tween[i].ResetToStart();
		}

        // WEREWOLF and IDIOT use fixed sprites; every other job takes its sprite name from
        // GameData.GetJobSprite.
        if (_job == Job.WEREWOLF)
        {
            roomUI.atlasCollection.ChangeSprite(Img_job, "langRen");
            roomUI.atlasCollection.ChangeSprite(Comp_job, "zhiyekuang");
            canSelectjob = false;
        }
        else if (_job == Job.IDIOT)
        {
            roomUI.atlasCollection.ChangeSprite(Img_job, "baiCi");
            roomUI.atlasCollection.ChangeSprite(Comp_job, "zhiyekuang");
            canSelectjob = false;
        }
        else
        {
            roomUI.atlasCollection.ChangeSprite(Img_job, GameData.Instance.GetJobSprite(_job));
            roomUI.atlasCollection.ChangeSprite(Comp_job,"zhiyekuang");

            canSelectjob = true;
            if (DataPool.Instance.IsSelf(uid) && _job!=Job.None)
            {
                roomUI.atlasCollection.ChangeSprite(Comp_job, "zhiyekuang");
            }
        }

        Img_job.SetNativeSize();
    }

    /// <summary>
    /// 阵营查验会用到这个 判断好人和狼人
    /// </summary>
    /// <param name="camp"></param>
    public void SetCampImage(int camp)
    {
        Comp_job.gameObject.SetActive(true);
        isCheck = true;
        // Only camp 1 counts as good; any other value shows WEREWOLF. isGoodPeople is not set back
        // to false here, only at game end.
        if (camp==1)
        {
            SetJobImage(Job.GOODPEOPLE);
            isGoodPeople = true;
        }
        else
        {
            SetJobImage(Job.WEREWOLF);
        }
    }
	
	/// <summary>
	/// 设置死亡状态的根据来类型设置不同的图片
	/// </summary>
	/// <param name="death"></param>
	public void SetDeathState( int death,bool showBox ,bool recordChatPanel)
	{
		if (death == 0)
		{
			Img_death.SetActive(false);
		}
		else
		{
			// The uid is added to roomUI.deathUidList once, however many times the death is
			// reported.
			if (!roomUI.deathUidList.Contains(uid))
				roomUI.deathUidList.Add(uid);

            if (uid == DataPool.Instance.LocalUID)
            {
                roomUI.IsSelfDied = true;
				if(showBox)
					roomUI.InstanceBoxTips("wenxiNisile");
			}

            Img_death.SetActive(true);
			// A dead player never keeps the offline marker; SetOffLineState also refuses to show
			// it while the death marker is active.
			SetOffLineState(false);

			if (recordChatPanel)
			{
				// Builds the chat-panel line from this player's seat number in
				// roomUI.uidAndSeatNumDic.
				var psStr = string.Format(L10N.Localize("{0}号玩家死亡"), roomUI.uidAndSeatNumDic[uid]);
				roomUI.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, psStr, null, null, -1, string.Empty);
			}
		}
	}
	
	/// <summary>
	/// 设置离线状态
	/// </summary>
	public void SetOffLineState( bool offLine)
	{
		// The offline marker stays hidden while the death marker is active.
		if (offLine && Img_death.gameObject.activeSelf)
		{
            
            Img_offLine.SetActive( false);
			return;
		}

		Img_offLine.SetActive( offLine);
    }

	/// <summary>
	/// 设置当前的警徽类型
	/// </summary>
	/// <param name="type"></param>
	public void SetPoliceImage( int type)
	{
		// All three markers are hidden first, so any type without a case, such as 2, clears them.
		Comp_policeBadge.SetActive(false);
		Comp_exitPolice.SetActive(false);
		Comp_willToBePolice.SetActive(false);
	
		switch (type)
		{
			case 1://投票的退水
				Comp_exitPolice.SetActive(true);
				break;
			case 0:
				Comp_willToBePolice.SetActive(true);
				uTools.uTweener[] tween = Comp_willToBePolice.GetComponents<uTools.uTweener>();
				for (int i = 0; i < tween.Length; i++)
				{
					tween[i].ResetToStart();
				}
				break;
			case 4://当选上警长
				Comp_policeBadge.SetActive(true);
				var _tween = Comp_policeBadge.GetComponents<uTools.uTweener>();
				for (int i = 0; i < _tween.Length; i++)
				{
					_tween[i].ResetToStart();
				}
				break;
			case 5://死亡状态显示警徽
				// Type 5 shows the badge only for a living player; for a dead one it also resets
				// roomUI.policeId to 0.
				if (Img_death.gameObject.activeSelf)
                {
					Comp_policeBadge.SetActive(false);
					roomUI.policeId = 0;
				}
				else
                {
					Comp_policeBadge.SetActive(true);
				}
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// 狼人查看同伴的时候，设置一下
	/// </summary>
	public void SetWerewolfSeatNum(List<int> werewolfUids)
	{
		Comp_grid.SetActive(true);
		for (int i = 0; i < werewolfUids.Count; i++)
		{
			Transform item;
			// Existing grid children are reused and the template is cloned only for the extra
			// ones; e.g. 3 uids with 1 existing child reuses child 0 and clones twice. Children
			// past werewolfUids.Count are left as they were.
			if (Comp_grid.childCount>i)
			{
				 item=Comp_grid.GetChild(i);
			}
			else
			{
				 item = Comp_grid.AddChild(Comp_werewolfSeatNum.gameObject);
			}
			item.Find("Lbl_werewolfSeatNum").SetText(roomUI.uidAndSeatNumDic[werewolfUids[i]].ToString());
			item.SetActive(true);
			uTools.uTweener[] tween = item.GetComponents<uTools.uTweener>();
			for (int j = 0; j < tween.Length; j++)
			{
				tween[j].ResetToStart();
			}
		}
	}

	/// <summary>
	/// 取消狼人同伴
	/// </summary>
	void CancelWerewolfSeatNum()
	{
		// Children are deactivated as well, so the next SetWerewolfSeatNum starts from hidden
		// items.
		if (Comp_grid.gameObject.activeSelf)
		{
			Comp_grid.SetChildrenActive(false);
			Comp_grid.SetActive(false);
		}
	}

	/// <summary>
	/// 设置头像状态
	/// </summary>
	/// <param name="_skillImage"></param>
	public void SetSkillImage(SkillImage _skillImage,int operUid=-1)
	{

        skillImage= _skillImage;
		// Only one skill effect exists per tile; the previous one is destroyed before the new one
		// is requested.
		if (skillObj!=null)
		{
			DestroyImmediate(skillObj);
		}

        GetSkillPrefabByJob(_skillImage,operUid);
	}

	void DownloadSkillToSet(GameObject obj, SkillImage _skillImage, int operUid)
	{
		// The effect is instantiated under this tile, then raised to roomUI.SortOrder + 5 through
		// HideSkillImage(false).
		skillObj = StaticFuntion.CreatePrefab(obj, transform);
		skillObj.SetActive(true);
		HideSkillImage(false);
        if (roomUI.currentOperProcess== OperProcessType.LiuChengHeBin && _skillImage!= SkillImage.LangRenShaRen)
        {
            selectedRepeat = true;
        }

		switch (_skillImage)
		{
			case SkillImage.LieRenDaiRen:
				Vector3 hitPoint = Vector3.zero;
				// If no tile matches operUid's seat, the start point stays at this tile's own
				// position.
				Vector3 operPoint = transform.position;
				List<Vector3> _tempList1 = new List<Vector3>();
				// roomUI.playerClickButtonList is keyed by seat number: this tile's seat gives the
				// hit point, the operating player's seat the start point, and every other tile's
				// position goes into the list passed to Skill.SetData.
				foreach (KeyValuePair<int, PlayerClickButton> kvp in roomUI.playerClickButtonList)
				{
					if (kvp.Key == roomUI.uidAndSeatNumDic[uid])
					{
						hitPoint = kvp.Value.transform.position;
						Debug.Log("hitPoint:" + hitPoint);
						continue;
					}

					if (kvp.Key == roomUI.uidAndSeatNumDic[operUid])
					{
						operPoint = kvp.Value.transform.position;
						Debug.Log("operPoint:" + operPoint);
						continue;
					}
					_tempList1.Add(kvp.Value.transform.position);
				}
				AudioManager.Play("M_U2_1");
				// The first callback marks this player dead with the tip box and chat line; the
				// second plays the second sound.
				skillObj.GetOrAdd<Skill>().SetData(() =>
				{
					SetDeathState(1, true, true);
				}, true, operPoint, _tempList1, hitPoint, roomUI.transform, () =>
				{
					AudioManager.Play("M_U2_2");
				});
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// 技能资源加载
	/// </summary>
	/// <param name="job"></param>
	/// <param name="operUid"></param>
	public void GetSkillPrefabByJob(SkillImage job, int operUid)
	{
		// Prefabs are cached in GameData by SkillImage, so every tile shares one download per
		// skill.
		if (!GameData.Instance.skillPrefabDic.ContainsKey(job))
		{
			GameObject skill = null;

			// Bundle path and asset name share the pattern, e.g. LangRenShaRen (5) requests
			// "effects/tx_jn_05" and loads "tx_jn_05" from it.
			var url = string.Format("{0}/{1}", "effects", string.Format("tx_jn_0{0}", (int)job));
			PriteNor.WebAssetManager.RequestWebAsset(url, typeof(AssetBundle), (arg1, arg2) =>
			{
				if (arg1)
				{
					skill = (arg2.Asset as AssetBundle).LoadAsset(string.Format("tx_jn_0{0}", (int)job)) as GameObject;
					// Two requests for the same uncached skill can both reach this point.
					// The second one overwrites the cached entry and still calls
					// DownloadSkillToSet.
					GameData.Instance.skillPrefabDic[job] = skill;
					DownloadSkillToSet(skill, job, operUid);
				}
				else
				{
					// On a failed download the warning is the only result: no effect is created
					// and nothing is cached.
					Debug.LogWarning("资源出错:" + url);
				}
			});
		}
		else
		{
			DownloadSkillToSet(GameData.Instance.skillPrefabDic[job], job, operUid);
		}
	}

	/// <summary>
	/// 切换技能头像
	/// </summary>
	/// <param name="_skillImage"></param>
	void FinishSkill(SkillImage _skillImage)
	{
        Comp_skill.transform.SetActive(true);
        switch (skillImage)
		{
            case SkillImage.ShouWeiShouRen:
                roomUI.atlasCollection.ChangeSprite(Comp_skill, "ShouweiSKILL");
                break;
            case SkillImage.LieRenDaiRen:
                roomUI.atlasCollection.ChangeSprite(Comp_skill, "LierenSKILL");
                break;
            case SkillImage.YuYanJiaYanRen:
                roomUI.atlasCollection.ChangeSprite(Comp_skill, "ShouweiSKILL");
                break;
            case SkillImage.NvWuDuRen:
                roomUI.atlasCollection.ChangeSprite(Comp_skill, "NvwudurenSKILL");
                break;
			case SkillImage.NvWuJiuRen:
				roomUI.atlasCollection.ChangeSprite(Comp_skill, "NvwujiurenSKILL");
				break;
			case SkillImage.HunXueErHunRen:
				roomUI.atlasCollection.ChangeSprite(Comp_skill, "HunxueSKILL");
				break;
			case SkillImage.LangRenShaRen:
				roomUI.atlasCollection.ChangeSprite(Comp_skill, "LangrenSKILL");
				break;
			default:
				break;
		}
    }

    /// <summary>
    /// 关闭技能头像
    /// </summary>
    public void CancelSkillImage()
	{
		// Only the effect object is destroyed; the stored skillImage value is kept.
		if (skillObj != null)
		{
			DestroyImmediate(skillObj);
		}
	}
	
	public void HideSkillImage(bool hide)
    {
		// The effect's first child is placed 5 below or 5 above roomUI.SortOrder; with no effect
		// loaded nothing happens.
		if (skillObj != null)
		{
			if (hide)
			{
                skillObj.transform.GetChild(0).GetOrAdd<UiDepth>().SetDepth(roomUI.SortOrder - 5, 2, false);
			}
			else
			{
				skillObj.transform.GetChild(0).GetOrAdd<UiDepth>().SetDepth(roomUI.SortOrder + 5, 2, false);
			}
			
		}
	}
	
	public void BeginSpeak( bool start, bool showPortrait = true)
	{
		// Returns when the trumpet is already in the requested state, so the big portrait is set
		// only when speaking starts.
		if (Img_trumpet.gameObject.activeSelf == start)
		{
			return;
		}
		Img_trumpet.SetActive(start);

		// The big portrait appears only in game and only if showPortrait is true.
		if (start && roomUI.roomInfo.baseInfo.process != 0&&showPortrait)
		{
			roomUI.SetBigPortrait(remotePlayerInfo);
		}
	}

	/// <summary>
	/// vip表现
	/// </summary>
	public void VipShowUI()
    {
		var sitEffectName = string.Empty;
		var _remotePlayerInfo = roomUI.remotePlayerInfoList[uid];
		// Only the equip with key 1 can provide a sit effect; its item id is mapped to a dress id
		// and then to the element's sitEffectName.
		for (int i = 0; i < _remotePlayerInfo.equips.equipMap.Count; i++)
		{
			if (_remotePlayerInfo.equips.equipMap[i].key == 1)
			{
				var Id = ConfigManager.ItemConfig.GetDressIDByItemID(_remotePlayerInfo.equips.equipMap[i].value);
				sitEffectName = ConfigManager.ElementsDB.GetCharacterElementById(Id).sitEffectName;
				break;
			}
		}

		if (!string.IsNullOrEmpty(sitEffectName))
        {
			// sitEffectName holds a bundle path and an asset name separated by '@'; index 0 is
			// requested and index 1 is loaded from it.
			var vipArray = sitEffectName.Split('@');
			PriteNor.WebAssetManager.RequestWebAsset(vipArray[0], typeof(AssetBundle), (ok, asset) =>
			{
				if (ok)
				{
					var prefab = (asset.Asset as AssetBundle).LoadAsset<GameObject>(vipArray[1]);

					GameObject vipShowItem = StaticFuntion.CreatePrefabSetZero(prefab, Comp_VipShow);

					// The VIP container is moved into the equipment box at sibling index 1, which
					// sets its draw order among the equipment children.
					Comp_VipShow.SetParent(Comp_equipsBox);

					Comp_VipShow.SetSiblingIndex(1);

					Comp_VipShow.SetActive(true);

					var anim = vipShowItem.GetComponent<USpriteAnimation>();

					anim.onFinished.AddListener(() =>
					{
						// The instance may already be gone, since CleanPlayerInfo destroys
						// Comp_VipShow's children, so Unity's destroyed-object check guards
						// Destroy.
						if (vipShowItem)
						{
							Destroy(vipShowItem);
						}
					});
				}
			});
		}
	}

	public void VipShow()
	{
		// Nothing plays here; OnDressUp plays the effect on the next dress-up and clears this
		// flag.
		isShowVip = true;
	}

	

	void Start()
	{
		
	}

	private void OnEnable()
	{
		// Each subscription here has a matching removal in OnDisable, so disabled tiles receive
		// neither the static broadcast nor backend or voice events.
		PlayerClickButtonEvent += OnOtherButtonClick;
		GameBackend.beginGameNotifyEvent += OnBeginGameNotifyEvent;
		GameBackend.endGameNotifyEvent += OnEndGameNotifyEvent;
		ShengWangYuYin.GetInstance().volumeIndicationEvent += OnVolumeIndicationEvent;
	}

	private void OnDisable()
	{
		PlayerClickButtonEvent -= OnOtherButtonClick;
		GameBackend.beginGameNotifyEvent -= OnBeginGameNotifyEvent;
		GameBackend.endGameNotifyEvent -= OnEndGameNotifyEvent;
		ShengWangYuYin.GetInstance().volumeIndicationEvent -= OnVolumeIndicationEvent;
	}

	void OnVolumeIndicationEvent(int _uid, bool onLine)
	{
		// Events for other uids, and any event while the seat is empty, are ignored.
		if (_uid == uid )
		{
            if (onLine)
            {
                // In game, a speaking indicator is shown only when process is 26 and the local
                // player is WEREWOLF, and then without the big portrait; otherwise the event is
                // ignored.
                if(roomUI.roomInfo.baseInfo.process != 0)
                {
                    if (roomUI.roomInfo.baseInfo.process == 26)
                    {
                        if(roomUI.myJob== Job.WEREWOLF)
                        {
                            BeginSpeak(true, false);
                        }
                    }
                    
                }
                else
                {
                    // In the lobby any voice activity shows the trumpet.
                    BeginSpeak(true, true);
                }
                
            }
            else
            {
                // Losing voice always hides the trumpet, whatever the process.
                BeginSpeak(false, true);
            }
				
        }
    }

	IEnumerator BubbleLifeCycle()
	{
		// Hides the chat bubble's parent five seconds after the coroutine starts.
		yield return new WaitForSeconds(5.0f);
		Lbl_chatContent.parent.SetActive(false);
	}

	void OnEndGameNotifyEvent(EndGameNotify obj)
	{
        // Resets every per-game marker and flag; uid, name and equipment stay, so the seat remains
        // occupied for the next round.
        Comp_reday.SetActive(false);
        Comp_job.transform.SetActive(false);
        roomUI.atlasCollection.ChangeSprite(Comp_job, "zhiyekuang");
        
		SetJobImage(Job.None);
		SetPoliceImage(2);
        SetDeathState(0, false, false);
        SetImageSelected(false);
        SetOffLineState(false);
		isCheck = false;
		isGoodPeople = false;
        canSelectjob = true;

        if (skillObj != null)
		{
			DestroyImmediate(skillObj);
		}
	}
	void OnBeginGameNotifyEvent(BeginGameNotify obj)
	{
        // Also called by IntheGame with null, which works because the notification is not read.
        Comp_notReady.SetActive(false);
        Comp_reday.SetActive(false);
    }

    public void SetEquipGrey(bool grey)
	{
		if (grey)
		{
			// Rebuilds the list from the children active right now; sprite animations on them are
			// paused before greying.
			greyChildList.Clear();
			for (int i = 0; i < Comp_equipsBox.childCount; i++)
			{
				var child = Comp_equipsBox.GetChild(i);
				if (child.gameObject.activeSelf)
				{
					greyChildList.Add(child);
					var animation = child.GetComponent<USpriteAnimationForRawImage>();
					if (animation != null)
					{
						animation.enabled = false;
					}
					child.SetGray(true);
				}
			}
		}
		else
		{
			// Restores only the recorded children; the list is cleared on the next grey call, so
			// repeated restores reapply the same state.
			for (int i = 0; i < greyChildList.Count; i++)
			{
				greyChildList[i].SetGray(false);
				var animation = greyChildList[i].GetComponent<USpriteAnimationForRawImage>();
				if (animation != null)
				{
					animation.enabled = true;
				}
			}
		}
	}
}
