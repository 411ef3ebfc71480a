/*
 * Shows a player's profile panel: currency, name, VIP badge, birthday, province, signature, sex
 * icon, rank badge, per-identity win counts and a photo album, either for the local player or for
 * someone else. The static ShowUI loads the panel and hands it to SetData, which stores the uid
 * and flags, then fills the view from local data (SelfInfo, then AmendInfo) or sets the
 * other-player layout and asks GameBackend for details, whose answer event later runs AmendInfo.
 * The album arrives separately through PhotoAlbumManager.Texture into SetTexture, and it is kept
 * in jsonTexture for the photo, edit and back handlers. Awake resolves every control by hierarchy
 * path, so these fields are only valid after Awake has run.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PriteNor;
using System.Linq;

public class PersionalInfoUI : UIBase
{

	#region 所有的控件
	/// <summary>
	/// Each of these is filled by transform.Find in Awake; if a prefab child is renamed or moved,
	/// the matching field stays null and the first call that uses it fails.
	/// </summary>
	Transform Comp_Self;
	Transform Comp_other;
	Transform Btn_back;
	Transform Img_gold;
	Transform Img_diamond;
	Transform Btn_readct;
	Transform Lbl_vip;
	Transform Lbl_goldNum;
	Transform Btn_AddGold;
	Transform Lbl_diamondNum;
	Transform Btn_AddDiamond;
	Transform Lbl_name;
	Transform Lbl_uid;
	Transform Btn_entityaward;
	Transform Lbl_getGoldLimit;
	Transform Comp_getGoldLimit;
	Transform Img_boy;
	Transform Img_girl;
	Transform Img_vipLevel;
	Transform Lbl_birthday;
	Transform Lbl_province;
	Transform Lbl_signature;
	Transform Btn_applyFriend;
	Transform Lbl_winRate;
	Transform Lbl_victoryNums;
	Transform Lbl_defeatNums;
	Transform Btn_deleteFriend;
	Transform Comp_equipsVipBox;
	Transform Comp_equipsBox;
	Transform Lbl_civilianVictoryNums;
	Transform Lbl_werewolfVictoryNums;
	Transform Lbl_guardVictoryNums;
	Transform Lbl_sorceressVictoryNums;
	Transform Lbl_seerVictoryNums;
	Transform Lbl_hunterVictoryNums;
	Transform Lbl_idiotVictoryNums;
	Transform Lbl_thiefVictoryNums;
	Transform Lbl_hybridVictoryNums;
	Transform Btn_historyRecord;
	Transform Btn_Recordclear;
	Transform Btn_historyRecord1;
	RectTransform Img_content;
	Transform Img_photo;
	Transform Raw_RawImage;
	Transform Img_duanwei;
	Transform Lbl_duanwei;
	Transform Img_diceng;
	Transform Img_yanjing;
	Transform Comp_top;
	protocol.v2.RemotePlayerInfo remotePlayerInfo;
	SystemSettingConfig.RankSeasonConfig config;
	#endregion

	int vipLevel = -1;
	Transform Comp_photo;//照片组件
	CustomScrollRect customScrollRect;
	int childCount;
	/// <summary>
	/// Album data for the shown player; it stays null until SetTexture receives a non-null album,
	/// and the photo, edit and back handlers all read it.
	/// </summary>
	PhotoAlbumManager.JSONTexture jsonTexture;//相册数据
	/// <summary>
	/// When true, the history record button is grayed out and its click only shows a prompt.
	/// </summary>
	bool inTheGame;//是否在游戏中
	/// <summary>
	/// Player whose profile is shown; it is set by SetData and used for friend requests, the
	/// details request and the album fetch.
	/// </summary>
	int uid;
	protocol.v2.EquipInfo equipInfo;//装备数据
	/// <summary>
	/// Created once under Comp_equipsBox by SetData and reused if SetData runs again; AmendInfo
	/// dresses it from the player info.
	/// </summary>
	CustomizableCharacter customizableCharacter;//游戏内自制角色
	AtlasCollection atlasCollection;//图集

	/////////////////////////////////////////////////////////UI框架////////////////////////////////////////////////
	void Awake()
	{
		// Holds the sprites that AmendInfo swaps by name, e.g. vipLevel 3 selects "VIP3".
		atlasCollection = gameObject.transform.GetComponent<AtlasCollection>();
		Comp_Self = transform.Find("Comp_TopUI/Comp_Self");
		Comp_other = transform.Find("Comp_TopUI/Comp_other");
		Btn_back = transform.Find("Comp_TopUI/Btn_back");
		Lbl_vip = transform.Find("Comp_TopUI/Img_Vip/Lbl_vip");
		Img_gold = transform.Find("Comp_TopUI/Comp_Self/Img_gold");
		Img_diamond = transform.Find("Comp_TopUI/Comp_Self/Img_diamond");
		Lbl_goldNum = transform.Find("Comp_TopUI/Comp_Self/Img_gold/Lbl_goldNum");
		Lbl_diamondNum = transform.Find("Comp_TopUI/Comp_Self/Img_diamond/Lbl_diamondNum");
		Btn_readct = transform.Find("Comp_TopUI/Comp_Self/Btn_redact");
		Lbl_name = transform.Find("Img_content/Comp_top/Img_name/Lbl_name");
		Lbl_uid = transform.Find("Img_content/Comp_top/Lbl_uid");
		Btn_entityaward = transform.Find("Img_content/Comp_top/Btn_entityaward");
		Img_boy = transform.Find("Img_content/Comp_top/Img_name/Img_boy");
		Img_girl = transform.Find("Img_content/Comp_top/Img_name/Img_girl");


		Comp_getGoldLimit = transform.Find("Img_content/Comp_top/Comp_getGoldLimit");
		Lbl_getGoldLimit = transform.Find("Img_content/Comp_top/Comp_getGoldLimit/Lbl_getGoldLimit");
		Img_vipLevel = transform.Find("Img_content/Comp_top/Comp_VipBox/Img_vipLevel");
		Lbl_birthday = transform.Find("Img_content/Comp_top/Comp_VipBox/Lbl_birthday");
		Lbl_province = transform.Find("Img_content/Comp_top/Comp_VipBox/Lbl_province");
		Lbl_signature = transform.Find("Img_content/Comp_top/Img_signature/Lbl__signature");

		Btn_applyFriend = transform.Find("Comp_TopUI/Comp_other/Btn_applyFriend");
		Btn_deleteFriend = transform.Find("Comp_TopUI/Comp_other/Btn_deleteFriend");

		Lbl_winRate = transform.Find("Img_content/Comp_botton/Content/Img_winRate/Lbl_winRate");
		Lbl_victoryNums = transform.Find("Img_content/Comp_botton/Content/Img_victoryNums/Lbl_victoryNums");
		Lbl_defeatNums = transform.Find("Img_content/Comp_botton/Content/Img_defeatNums/Lbl_defeatNums");

		Comp_equipsVipBox = transform.Find("Img_content/Comp_top/Comp_equipsVipBox");
		Comp_equipsBox = transform.Find("Img_content/Comp_top/Comp_equipsVipBox/Comp_equipsBox");

		Lbl_civilianVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_civilianVictoryNums/Lbl_civilianVictoryNums");
		Lbl_werewolfVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_werewolfVictoryNums/Lbl_werewolfVictoryNums");
		Lbl_guardVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_guardVictoryNums/Lbl_guardVictoryNums");
		Lbl_sorceressVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_sorceressVictoryNums/Lbl_sorceressVictoryNums");
		Lbl_seerVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_seerVictoryNums/Lbl_seerVictoryNums");
		Lbl_hunterVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_hunterVictoryNums/Lbl_hunterVictoryNums");
		Lbl_idiotVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_idiotVictoryNums/Lbl_idiotVictoryNums");
		Lbl_thiefVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_thiefVictoryNums/Lbl_thiefVictoryNums");
		Lbl_hybridVictoryNums = transform.Find("Img_content/Comp_botton/Content/Comp_jobVictoryNums/Comp_hybridVictoryNums/Lbl_hybridVictoryNums");

		Btn_historyRecord = transform.Find("Img_content/Comp_botton/Content/Btn_historyRecord");
		Btn_Recordclear = transform.Find("Img_content/Comp_botton/Content/Btn_Recordclear");
		Btn_historyRecord1 = transform.Find("Img_content/Comp_botton/Content/Btn_historyRecord1");

		// Kept as a RectTransform because SelfInfo and FriendInfo move its top edge through
		// offsetMax.
		Img_content = transform.Find("Img_content").GetComponent<RectTransform>();
		Img_photo = transform.Find("Img_content/Comp_top/Img_Photo");
		Raw_RawImage = transform.Find("Img_content/Comp_top/Img_Photo/Raw_RawImage");
		Img_duanwei = transform.Find("Img_content/Comp_botton/Content/Img_duanwei");
		Img_diceng = transform.Find("Img_content/Comp_top/Img_Photo/Img_diceng");
		Img_yanjing = transform.Find("Img_content/Comp_top/Img_Photo/Img_yanjing");
		Comp_top = transform.Find("Img_content/Comp_top");

		Comp_photo = transform.Find("Comp_photo");
		customScrollRect = transform.Find("Comp_photo/Comp_Texture").GetComponent<CustomScrollRect>();

	}

	protected override void InitUI()
	{
		// Draws the top block three sort steps above the panel; the photo viewer uses SortOrder +
		// 6 so it sits above both.
		Comp_top.GetOrAdd<UiDepth>().SetDepth(SortOrder + 3);
	}

	/// <summary>
	/// Every += here has a matching -= in OnRemoveListener. The GameBackend events belong to the
	/// class, so a handler that is not removed would keep pointing at this panel.
	/// </summary>
	protected override void OnAddListener()
	{
		Btn_entityaward.GetOrAdd<uEventListener>().PointerClicked += OnBtn_entityawardClick;
		Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
		Btn_readct.GetOrAdd<uEventListener>().PointerClicked += OnBtn_readctClick;
		Btn_applyFriend.GetOrAdd<uEventListener>().PointerClicked += OnBtn_applyFriendClick;
		Btn_deleteFriend.GetOrAdd<uEventListener>().PointerClicked += OnBtn_deleteFriendClick;
		Btn_historyRecord.GetOrAdd<uEventListener>().PointerClicked += OnBtn_historyRecordClick;
		Img_diamond.GetOrAdd<uEventListener>().PointerClicked += OnImg_diamondClick;
		Img_gold.GetOrAdd<uEventListener>().PointerClicked += OnImg_goldClick;
		Img_photo.GetOrAdd<uEventListener>().PointerClicked += OnImg_photoClick;
		Img_vipLevel.GetOrAdd<uEventListener>().PointerClicked += OnImg_vipLevelClick;


		GameBackend.playerPersonalDetailsAnswerEvent += OnplayerPersonalDetailsAnswerEvent;
		GameBackend.playerEditInformationAnswerEvent += OnplayerEditInformationAnswerEvent;

		GameBackend.PlayerModifyNameAnswerEvent += OnPlayerModifyNameAnswerEvent;
		GameBackend.updateMoneyEvent += OnUpdateMoneyEvent;

	}

	protected override void OnRemoveListener()
	{
		Btn_entityaward.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_entityawardClick;
		Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
		Btn_readct.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_readctClick;
		Btn_applyFriend.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_applyFriendClick;
		Btn_deleteFriend.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_deleteFriendClick;
		Btn_historyRecord.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_historyRecordClick;
		Img_diamond.GetOrAdd<uEventListener>().PointerClicked -= OnImg_diamondClick;
		Img_gold.GetOrAdd<uEventListener>().PointerClicked -= OnImg_goldClick;
		Img_photo.GetOrAdd<uEventListener>().PointerClicked -= OnImg_photoClick;
		Img_vipLevel.GetOrAdd<uEventListener>().PointerClicked -= OnImg_vipLevelClick;

		GameBackend.playerPersonalDetailsAnswerEvent -= OnplayerPersonalDetailsAnswerEvent;
		GameBackend.playerEditInformationAnswerEvent -= OnplayerEditInformationAnswerEvent;
		GameBackend.PlayerModifyNameAnswerEvent -= OnPlayerModifyNameAnswerEvent;
		GameBackend.updateMoneyEvent -= OnUpdateMoneyEvent;
	}
	/////////////////////////////////////////////////////////按键消息////////////////////////////////////////////////

	void OnImg_vipLevelClick(PointerEventData obj)
	{
		// The VIP badge passes true, while the gold and diamond clicks pass false to the same
		// VipUI.ShowUI.
		VipUI.ShowUI(true);
	}

	void OnBtn_entityawardClick(PointerEventData obj)
	{
		EntityawardUI.ShowUI();
	}


	/// <summary>
	/// A rename answer refreshes only the name label.
	/// </summary>
	void OnPlayerModifyNameAnswerEvent(protocol.v2.PlayerModifyNameAnswer obj)
	{
		Lbl_name.SetText(obj.name);
	}

	void OnplayerEditInformationAnswerEvent(protocol.v2.PlayerEditInformationAnswer obj)
	{
		// Province arrives as '|'-separated text and only the first segment is shown, e.g. "A|B"
		// displays "A". An empty province clears the label here, whereas AmendInfo leaves it
		// unchanged.
		if (obj.province != string.Empty)
		{
			string[] str = obj.province.Split('|');
			Lbl_province.SetText(string.Format(str[0]));
		}
		else
		{
			Lbl_province.SetText(string.Empty);
		}

		if (obj.birthday != 0)
		{
			// Birthday is in seconds; multiplying by 1000L gives milliseconds in long arithmetic,
			// e.g. 946684800 becomes 946684800000. A zero birthday leaves the label's previous
			// text.
			Lbl_birthday.SetText(string.Format(GameData.Instance.GetDateTimeByMilliseconds(obj.birthday * 1000L).ToString("yyyy.MM.dd")));

		}
		Lbl_signature.SetText(obj.signature);
	}

	void OnImg_photoClick(PointerEventData obj)
	{
		// A null album means SetTexture has not stored one yet, so there is nothing to open.
		if (jsonTexture == null)
		{
			MessageBox.Prompt(L10N.Localize("系统错误"));
			return;
		}
		// With an empty album, the owner is offered the edit panel to upload and anyone else only
		// gets a prompt.
		if (jsonTexture.imgs.Count == 0)
		{
			if (DataPool.Instance.IsSelf(uid))
			{
				MessageBox.MsgBox(string.Format(L10N.Localize("暂未上传照片，是否立即上传")), null, true,
					 (ture) =>
					 {
						 if (ture)
						 {
							 RedactInfoUI.ShowUI(transform, jsonTexture);
						 }
					 });
			}
			else
			{
				MessageBox.Prompt(L10N.Localize("对方暂未上传照片"));
			}
			return;

		}
		// A non-empty album opens the viewer above the top block and hands it the album.
		Comp_photo.SetActive(true);
		Comp_photo.GetOrAdd<UiDepth>().SetDepth(SortOrder + 6);
		Comp_photo.GetOrAdd<PersionphotoInfo>().SetDate(jsonTexture);



	}

	void OnImg_goldClick(PointerEventData obj)
	{
		VipUI.ShowUI(false);
	}
	void OnImg_diamondClick(PointerEventData obj)
	{
		VipUI.ShowUI(false);
	}
	void OnBtn_historyRecordClick(PointerEventData obj)
	{
		// Inside a game the history panel is refused, which matches the gray state set in SetData.
		if (inTheGame)
		{
			MessageBox.Prompt(L10N.Localize("请从主界面的个人信息面板中打开"));
			return;
		}
		HistoricalRecordUI.ShowUI();
	}

	void OnBtn_deleteFriendClick(PointerEventData obj)
	{
		// The delete request is sent only after confirmation, and the panel then closes itself
		// through its parent's name.
		MessageBox.MsgBox(L10N.Localize("是否删除该好友"), null, true,
			(bool ok) =>
			{
				if (ok)
				{
					GameBackend.DeleteFriendRequst(uid);
					GUIManager.Instance.RemoveChildUI(transform.parent.name, gameObject);
				}
			});
	}

	void OnplayerPersonalDetailsAnswerEvent(protocol.v2.PlayerPersonalDetailsAnswer obj)
    {
		// Friendship is decided by matching the answered uid against the local friend list; it
		// controls which of the apply and delete buttons is visible.
		FriendData friend = DataPool.Instance.FriendDataList().Find((FriendData info) => { return info.uid == obj.info.uid;});


        if (friend != null)
        {
			Btn_applyFriend.SetActive(false);
			Btn_deleteFriend.SetActive(true);
        }else {
			Btn_applyFriend.SetActive(true);
			Btn_deleteFriend.SetActive(false);
        }

	


		AmendInfo(obj.info);
	}

	void OnBtn_applyFriendClick(PointerEventData obj)
	{
		GameBackend.ApplyFriendRequst(uid);
	}
	void OnBtn_backClick(PointerEventData obj)
	{
		// Album textures are destroyed before the panel is removed, so they do not outlive it;
		// DestroyImmediate with true also allows asset destruction.
		if (jsonTexture != null)
		{
			for (int i = 0; i < jsonTexture.imgs.Count; i++)
			{
				DestroyImmediate(jsonTexture.imgs[i].texture, true);
			}
		}

		GUIManager.Instance.RemoveChildUI(transform.parent.name, gameObject);
	}

	void OnBtn_readctClick(PointerEventData obj)
	{
		RedactInfoUI.ShowUI(transform, jsonTexture);
	}

	#region 设置玩家信息
	/// <summary>
	/// Shared by the self path, which converts the local player to RemotePlayerInfo, and by the
	/// details answer. A field left empty or zero keeps the label's previous text.
	/// </summary>
	void AmendInfo(protocol.v2.RemotePlayerInfo info)
	{
		atlasCollection.ChangeSprite(Img_vipLevel.GetComponent<Image>(), string.Format("VIP{0}", info.vipLevel));
		DressHelper.ChangeDress(info, customizableCharacter);
		Lbl_name.SetText(info.name);
		if (info.province != string.Empty)
		{
			string[] str = info.province.Split('|');
			Lbl_province.SetText(string.Format(str[0]));
		}
		if (info.birthday != 0)
		{
			Lbl_birthday.SetText(string.Format(GameData.Instance.GetDateTimeByMilliseconds(info.birthday * 1000L).ToString("yyyy.MM.dd")));
		}
		Lbl_signature.SetText(info.signature);
		// Sex 0 shows the girl icon; any other value shows the boy icon.
		if (info.sex == 0)
		{
			Img_boy.gameObject.SetActive(false);
			Img_girl.gameObject.SetActive(true);
		}
		else
		{
			Img_boy.gameObject.SetActive(true);
			Img_girl.gameObject.SetActive(false);
		}

		config = ConfigManager.SystemSettingConfig.rankSeasonConfig;
		// The rank tier is looked up from the score, and its maximum icon is drawn into
		// Img_duanwei.
		SystemSettingConfig.RankSeasonConfig.RankDanInfo rank = config.GetCurrentRankDanInfo(info.rankScore);
		GameData.Instance.GradingShow(SortOrder, rank.iconMax, Img_duanwei);
		int victoryNums = 0;
		// With zero rounds the method returns before the career labels are touched, which also
		// keeps the win-rate division below from dividing by zero.
		if (info.career.ronda==0 )//空值
		{
			return;
		}

		// Each entry pairs an Identity value (key) with a win count (value). A key that matches no
		// branch still adds to the total.
		for (int i = 0; i < info.career.identityWin.Count; i++)
		{
			if (info.career.identityWin[i].key == (int)Identity.Civilian)
			{
				Lbl_civilianVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Guard)
			{
				Lbl_guardVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Hunter)
			{
				Lbl_hunterVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Hybrid)
			{
				Lbl_hybridVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Idiot)
			{
				Lbl_idiotVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Seer)
			{
				Lbl_seerVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Sorceress)
			{
				Lbl_sorceressVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Thief)
			{
				Lbl_thiefVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}
			else if (info.career.identityWin[i].key == (int)Identity.Werewolf)
			{
				Lbl_werewolfVictoryNums.SetText(info.career.identityWin[i].value.ToString());
			}

			victoryNums += info.career.identityWin[i].value;
		}



		Lbl_victoryNums.SetText(victoryNums.ToString());
		// Defeats are derived as rounds minus total wins, e.g. 20 rounds and 7 wins give 13.
		Lbl_defeatNums.SetText((info.career.ronda - victoryNums).ToString());
		// The rate is truncated, not rounded: 2 wins of 3 rounds gives 66.67, which is shown as
		// "66%", and 1 of 4 gives "25%".
		Lbl_winRate.SetText((int)((float)victoryNums / info.career.ronda * 100) + "%");
	}
	#endregion



	#region 改变货币文本显示

	void OnUpdateMoneyEvent()
	{
		// The gold label shows the local player's gold, and the diamond label shows the local
		// player's money field.
		Lbl_goldNum.SetText(DataPool.Instance.localPlayer.gold.ToString());
		Lbl_diamondNum.SetText(DataPool.Instance.localPlayer.money.ToString());
	}

	#endregion

	#region 数据显示

	void SelfInfo()
	{

		Btn_entityaward.SetActive(true);
		// The self layout places the content top at -162, while FriendInfo uses -102.
		Img_content.offsetMax = new Vector2(Img_content.offsetMax.x, -162f);
		Comp_Self.SetActive(true);
		Comp_other.SetActive(false);
		Comp_getGoldLimit.SetActive(true);

		Btn_historyRecord.SetActive(true);

		OnUpdateMoneyEvent();
		Lbl_uid.SetText("ID:" + DataPool.Instance.LocalUID);
		// Earned gold is capped at the configured limit for display, e.g. goldWE 1200 with a limit
		// of 1000 shows "1000/1000".
		Lbl_getGoldLimit.SetText(string.Format("{0}/{1}", Mathf.Min(DataPool.Instance.localPlayer.goldWE, ConfigManager.SystemSettingConfig.goldWElimit), ConfigManager.SystemSettingConfig.goldWElimit));
		AmendInfo(DataPool.Instance.LocalPlayerToRemotePlayerInfo());
	}

	/// <summary>
	/// Only the layout and the ID are set here; the remaining fields wait for the details answer
	/// that SetData requests.
	/// </summary>
	void FriendInfo(int _uid)
	{


		Img_content.offsetMax = new Vector2(Img_content.offsetMax.x, -102f);
		Comp_other.SetActive(true);
		Comp_Self.SetActive(false);
		Comp_getGoldLimit.SetActive(false);
		Btn_historyRecord.SetActive(false);
		Lbl_uid.SetText("ID:" + _uid);
	}
	#endregion


	#region 玩家相册
	public void SetTexture(PhotoAlbumManager.JSONTexture _jsonTexture)
	{
		// A null album shows the placeholder and leaves jsonTexture unchanged, so the photo click
		// still reports an error if nothing was stored before.
		if (_jsonTexture == null)
		{
			Raw_RawImage.SetActive(false);
			Img_diceng.SetActive(true);
			Img_yanjing.SetActive(false);
			return;
		}

		// An empty album is stored so that the photo click can offer an upload instead of an
		// error.
		if (_jsonTexture.imgs.Count == 0)
		{
			jsonTexture = _jsonTexture;
			Raw_RawImage.SetActive(false);
			Img_diceng.SetActive(true);
			Img_yanjing.SetActive(false);
			return;
		}

		_jsonTexture.imgs.Sort((PhotoAlbumManager.Img info1, PhotoAlbumManager.Img info2) => {




			// The album is sorted by numeric id in ascending order, e.g. ids "3","1","2" become
			// 1,2,3; an id that is not an integer makes int.Parse throw.
			return int.Parse(info1.id) - int.Parse(info2.id); });


		Img_yanjing.SetActive(true);
		// Unity's bool conversion is false for a destroyed object as well as for null.
		if (Raw_RawImage)
		{
			// The preview shows the image at index 0, which is the lowest id after sorting.
			Raw_RawImage.GetOrAdd<PersionalInfoItem>().SetDate(_jsonTexture,0);
		}
		
		jsonTexture = _jsonTexture;


	}

	public void GetTextureInfo()
	{
		// The callback is SetTexture; the flag tells the album loader whether the uid is the local
		// player.
		PhotoAlbumManager.Texture(uid.ToString(), DataPool.Instance.IsSelf(uid), SetTexture);
	}



	#endregion


	public void SetData(int _uid, bool _inTheGame, protocol.v2.EquipInfo _equipInfo,int _vipLevel)
	{
		uid = _uid;
		equipInfo = _equipInfo;
		vipLevel = _vipLevel;
		inTheGame = _inTheGame;
		//游戏中不能查看对方的历史记录
		Btn_historyRecord.SetGray(inTheGame);

		// The character must exist before SelfInfo, because AmendInfo dresses it synchronously on
		// that path.
		if (customizableCharacter == null)
			customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);

		if (DataPool.Instance.IsSelf(_uid))
		{

			SelfInfo();
		}else {
			FriendInfo(_uid);
			// The details request is sent after uid is stored; its answer fills the rest of the
			// view through OnplayerPersonalDetailsAnswerEvent.
			GameBackend.PlayerPersonalDetailsRequst(uid);
        }

		// The album fetch runs on both paths and relies on uid already being set above.
		GetTextureInfo();
	}
	


	/// <summary>
	/// The equipment and VIP level default to null and -1; SetData runs only once the loader's
	/// callback provides the script instance.
	/// </summary>
	public static void ShowUI(int uid, bool inTheGame,protocol.v2.EquipInfo _equipInfo=null,int _vipLevel=-1)
	{
		GUIManager.Instance.LoadChildUI<PersionalInfoUI>("PersionalInfoUI", (PersionalInfoUI script) =>
		{
			script.SetData(uid, inTheGame, _equipInfo, _vipLevel);
		});
	}
}
