/*
 * Builds a replay screen for one finished match: a row per player, a victory or defeat banner, and
 * a scrolling play-by-play log. The report arrives either directly or as a backend answer after a
 * request by id, and both routes end in OnGetDetailReport. Exec and ExecPoint turn each recorded
 * phase into localized text lines in desInfoList, with player uids mapped to seat numbers through
 * reportPlayerInfoDic. The list view then fades the lines in one by one while a scrollbar tween
 * scrolls down. The showFinish flag, the mask and twList are shared between that animation and the
 * show-all and back buttons.
 */
using System.Collections;
using System.Collections.Generic;
using PriteNor;
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using System.Linq;
using UnityEngine.EventSystems;
using DG.Tweening;
using System;

public class GameReplayUI : UIBase {
	private Transform Btn_back;
	private Transform Img_vectory;
	private Transform Img_defeat;
	private Transform Comp_item;
	private Transform Comp_grid;
	private Transform Btn_showAll;
	private Transform mask;
	private ListView detailListView;
	private Scrollbar scrollbar;
	private AtlasCollection atlasCollection;
	/// <summary>
	/// Keyed by player uid. ExecPoint and ShowPollResult look up uids here to print seat numbers,
	/// so it must be filled before Exec runs.
	/// </summary>
	private Dictionary<int, ReportPlayerInfo> reportPlayerInfoDic = new Dictionary<int, ReportPlayerInfo>();
	/// <summary>
	/// Every fade and scroll tween started here is stored so the show-all and back buttons can stop
	/// them together.
	/// </summary>
	private List<Tweener> twList = new List<Tweener>();
	// 是否展示完毕
	private bool showFinish = false;
	/// <summary>
	/// Text lines in display order. They are only appended, and OnItemUpdate reads them by list
	/// index.
	/// </summary>
	private List<string> desInfoList = new List<string>();
	private IEnumerator ie;
	private Tweener tw;

	private void Awake() {
		Btn_back = transform.Find("Comp_down/Btn_back");
		Img_vectory = transform.Find("Comp_up/Img_vectory");
		Img_defeat = transform.Find("Comp_up/Img_defeat");
		Comp_item = transform.Find("Comp_up/Comp_item");
		Comp_grid = transform.Find("Comp_up/Comp_grid");
		Btn_showAll = transform.Find("Comp_down/Btn_showAll");
		mask = transform.Find("Comp_down/mask");
		detailListView = transform.Find("Comp_down/ListView/grid").GetComponent<ListView>();
		scrollbar = transform.Find("Comp_down/Scrollbar").GetComponent<Scrollbar>();
		atlasCollection = transform.GetComponent<AtlasCollection>();
	}

	protected override void InitUI() {
	}

	protected override void OnAddListener() {
		Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
		Btn_showAll.GetOrAdd<uEventListener>().PointerClicked += OnBtn_showAllClick;
		GameBackend.getDetailReportAnswerEvent += OnGetDetailReportAnswerEvent;
	}

	protected override void OnRemoveListener() {
		Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
		Btn_showAll.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_showAllClick;
		GameBackend.getDetailReportAnswerEvent -= OnGetDetailReportAnswerEvent;
	}

	/// <summary>
	/// Skips the playback: hides the mask, stops every running tween, and redraws all rows. Because
	/// showFinish is already true at that point, the redraw sets each row's alpha to 1.
	/// </summary>
	private void OnBtn_showAllClick(PointerEventData obj) {
		mask.SetActive(false);
		showFinish = true;
		KillTweens();
		detailListView.RefreshAll();
	}

	/// <summary>
	/// Kill(false) stops each tween without completing it, so the scroll tween's OnComplete does
	/// not fire. Killed tweens stay in the list.
	/// </summary>
	private void KillTweens() {
		for (int i = 0; i < twList.Count; i++) {
			twList[i].Kill(false);
		}
	}

	private void OnBtn_backClick(PointerEventData obj) {
		// Tweens are stopped before the object is destroyed so their callbacks stop writing to its
		// scrollbar and rows.
		KillTweens();
		Destroy(gameObject);
	}

	private void OnGetDetailReportAnswerEvent(GetDetailReportAnswer obj) {
		OnGetDetailReport(obj.info);
	}

	private void OnGetDetailReport(GameReportInfo info) {
		// A null report ends the screen at once, with a prompt shown for 3 seconds.
		if(info == null) {
			MessageBox.Prompt(L10N.Localize("数据太久远，已经删除"), 3);
			Destroy(gameObject);
			return;
		}
		// 玩家数据字典
		reportPlayerInfoDic = info.player.ToDictionary(key => key.uid, value => value);
		// 按座位排序
		info.player.Sort((info1, info2) => {
			// Ascending seat order: a negative difference puts the lower seat number first.
			return info1.num - info2.num;
		});
		// 创建玩家item
		for (int i = 0; i < info.player.Count; i++) {
			// Each row is cloned from the Comp_item template into Comp_grid.
			Transform openItem = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, Comp_grid).transform;
			openItem.Find("Lbl_sitNum").SetText(string.Format("{0}号", info.player[i].num));
			// The local player's name is wrapped in a rich-text color tag.
			if(DataPool.Instance.IsSelf(info.player[i].uid)) {
				openItem.Find("Lbl_myName").SetText("<color=#41b516>" + info.player[i].name + "</color>");
			}
			else {
				openItem.Find("Lbl_myName").SetText(info.player[i].name);
			}
			atlasCollection.ChangeSprite(openItem.Find("Img_job").GetComponent<Image>(), GameData.Instance.GetJobSprite((Job)info.player[i].job));
			openItem.SetActive(true);

			var friendData = DataPool.Instance.FriendDataList().Find((FriendData infoValue) => {
				return infoValue.uid == info.player[i].uid;
			});
			// Friends and the local player get no add-friend button. For anyone else, the uid is
			// stored on the listener so OnAddFriendClick can read it back.
			if(friendData != null || DataPool.Instance.IsSelf(info.player[i].uid)) {
				openItem.Find("Btn_addFriend").SetActive(false);
			}
			else {
				uEventListener listener = openItem.Find("Btn_addFriend").GetOrAdd<uEventListener>();
				listener.parameter = info.player[i].uid;
				listener.PointerClicked += OnAddFriendClick;
			}
		}
		// Victory or defeat depends only on whether the local uid is among the report's winners.
		if(info.winPlayers.Contains(DataPool.Instance.LocalUID)) {
			Img_defeat.SetActive(false);
			Img_vectory.SetActive(true);
		}
		else {
			Img_defeat.SetActive(true);
			Img_vectory.SetActive(false);
		}
		Exec(info);
	}

	private void Exec(GameReportInfo info) {
		// The log is framed by a start line and an end line around one block per recorded point,
		// taken in report order.
		desInfoList.Add(L10N.Localize("游戏开始"));
		for (int j = 0; j < info.point.Count; j++) {
			ExecPoint(info.point[j]);
		}
		desInfoList.Add(L10N.Localize("游戏结束"));
		ShowDetail();
	}

	private void ShowDetail() {
		// After the list view is given the lines, the scroll tween is started.
		detailListView.InitListView(desInfoList, null, 0, OnItemUpdate);
		RunShowDetail();
	}

	/// <summary>
	/// Fills one list row from desInfoList[index]. While playback runs, it also schedules that
	/// row's fade-in.
	/// </summary>
	private void OnItemUpdate(GameObject arg1, int index) {
		string desInfo = desInfoList[index];
		// 限制字符串长度
		if(desInfo.Length >= 124) {
			int lbquotes = 0;
			for (int i = 0; i < desInfo.Length; i++) {
				char[] chars = desInfo.ToCharArray();
				if(chars[i] == '>') {
					lbquotes++;
				}
				if(lbquotes >= 8) {
					desInfo = desInfo.Substring(0, i + 2) + "...";
					break;
				}
			}
		}
		arg1.transform.Find("Lbl_detail").SetText(desInfo);
		if(!showFinish) {
			Tweener tween = null;
			arg1.gameObject.GetComponent<CanvasGroup>().alpha = 0;
			// Rows whose index exceeds the list view's child count fade after a 1 second delay;
			// the rest are delayed by their index in seconds. For example, row 3 starts fading
			// after 3 s. Every fade lasts 1 s, from alpha 0 to 1.
			if(index > detailListView.transform.childCount - 1) {
				tween = DOTween.To((float aplha) => {
					arg1.gameObject.GetComponent<CanvasGroup>().alpha = aplha;
				}, 0, 1, 1f).SetEase(Ease.InSine).SetDelay(1);
			}
			else {
				tween = DOTween.To((float aplha) => {
					arg1.gameObject.GetComponent<CanvasGroup>().alpha = aplha;
				}, 0, 1, 1f).SetEase(Ease.InSine).SetDelay(index);
			}
			twList.Add(tween);
		}
		else {
			arg1.gameObject.GetComponent<CanvasGroup>().alpha = 1;
		}
	}

	private void RunShowDetail() {
		// value1从1减到0
		Tweener tween = DOTween.To((float value) => {
			scrollbar.value = value;
		}, 1, 0, (desInfoList.Count - detailListView.transform.childCount)).SetEase(Ease.Linear).SetDelay(detailListView.transform.childCount - 2).OnComplete(() => {
			showFinish = true;
			mask.SetActive(false);
		});
		twList.Add(tween);
	}

	/// <summary>
	/// Appends the text for one recorded phase, chosen by progressType and refined by execType and
	/// state. exec entries carry uids in key or value depending on the branch; these are turned
	/// into seat numbers through reportPlayerInfoDic. Any progressType not matched adds nothing.
	/// </summary>
	private void ExecPoint(ReportPointInfo reportPointInfo) {
		// 逐阶解析
		if(reportPointInfo.progressType == (int)OperProcessType.TianDuanKaiShi) {		//夜幕降临
			string str = string.Empty;
			// Day numbers are prefixed only from day 2 on, so the first night reads without a
			// number.
			if(reportPointInfo.day > 1) {
				str += string.Format(L10N.Localize("第{0}天"), reportPointInfo.day);
			}
			str += L10N.Localize("夜幕降临了");
			desInfoList.Add("<color=#e5d486>" + str + "</color>");
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.ZhiBiaoKaiShi) {	//盗贼操作
			desInfoList.Add(L10N.Localize("盗贼执行行动"));
			if(reportPointInfo.execType == (int)OperExecType.ZhiBiaoYanShi) {
				desInfoList.Add(string.Format(L10N.Localize("盗贼选取的身份是：<color=#fdfa03>【{0}】</color>"), GameData.Instance.GetJobName((Job)reportPointInfo.exec[0].value)));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.HunXueKaiShi) {     //混血儿操作
			desInfoList.Add(L10N.Localize("混血儿执行行动"));
			// A shijian state with an exec key of 0 produces the no-such-role line instead of the
			// target lines.
			if(reportPointInfo.state == (int)MechanismState.shijian && reportPointInfo.exec[0].key == 0) {
				desInfoList.Add(L10N.Localize("当前无此职业"));
			}
			else if(reportPointInfo.execType == (int)OperExecType.HunXueYanShi) {
				desInfoList.Add(string.Format(L10N.Localize("混血儿的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
				desInfoList.Add(string.Format(L10N.Localize("与<color=#fdfa03>【{0}号】</color>玩家同一阵营"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.YuYanJiaKaiShi) {   //预言家操作
			desInfoList.Add(L10N.Localize("预言家执行行动"));
			if(reportPointInfo.execType == (int)OperExecType.YuYanJiaYanShi) {
				if(reportPointInfo.exec[0].key == 0) {
					desInfoList.Add(L10N.Localize("预言家未验人"));
				}
				else {
					desInfoList.Add(string.Format(L10N.Localize("预言家的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].key].num));
					if(reportPointInfo.exec[0].value == 1) {
						desInfoList.Add(L10N.Localize("验证玩家是好人"));
					}
					else {
						desInfoList.Add(L10N.Localize("验证玩家是狼人"));
					}
				}
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.ShouWeiKaiShi) {    //守卫操作
			desInfoList.Add(L10N.Localize("守卫执行行动"));
			if(reportPointInfo.state == (int)MechanismState.shijian && reportPointInfo.exec[0].key == 0) {
				desInfoList.Add(L10N.Localize("当前无此职业"));
			}
			else if(reportPointInfo.execType == (int)OperExecType.ShouWeiYanShi) {
				if(reportPointInfo.exec[0].value == 0) {
					desInfoList.Add(L10N.Localize("守卫未守人"));
				}
				else {
					desInfoList.Add(string.Format(L10N.Localize("守卫的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
				}
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.LangRenKaiShi) {    //狼人操作
			if(reportPointInfo.execType == (int)OperExecType.LangRenYanShi) {
				if(reportPointInfo.exec[0].value == 0) {
					desInfoList.Add(L10N.Localize("狼人未杀人"));
				}
				else {
					desInfoList.Add(string.Format(L10N.Localize("狼人的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
				}
			}
			// The plain action line is written only when execType is 0.
			if(reportPointInfo.execType == 0) {
				desInfoList.Add(L10N.Localize("狼人执行行动"));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.NvWuKaiShi) {      //女巫操作
			desInfoList.Add(L10N.Localize("女巫执行行动"));
			if(reportPointInfo.state == (int)MechanismState.shijian && reportPointInfo.exec[0].key == 0) {
				desInfoList.Add(L10N.Localize("当前无此职业"));
			}
			else {
				// The two execType checks are separate ifs. A matching point produces the target
				// line followed by the potion line, and execType 0 produces the no-action line.
				if(reportPointInfo.execType == (int)OperExecType.NvWuYanShi_毒) {
					desInfoList.Add(string.Format(L10N.Localize("女巫的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
					desInfoList.Add(L10N.Localize("使用毒药"));
				}
				if(reportPointInfo.execType == (int)OperExecType.NvWuYanShi_药) {
					desInfoList.Add(string.Format(L10N.Localize("女巫的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
					desInfoList.Add(L10N.Localize("使用解药"));
				}
				if(reportPointInfo.execType == 0) {
					desInfoList.Add(L10N.Localize("女巫未执行行动"));
				}
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.TianAnWanJie) {     //天亮
			string str = string.Empty;
			if(reportPointInfo.day > 1) {
				str += string.Format(L10N.Localize("第{0}天"), reportPointInfo.day);
			}
			str += L10N.Localize("天亮了");
			desInfoList.Add(str);
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.ChengRenZhenFa) {   //放逐发言
			if(reportPointInfo.execType == (int)OperExecType.ChengRenZhenFa) {
				desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家认狼"), reportPlayerInfoDic[reportPointInfo.exec[0].key].num));
			}
			else {
				// With no exec entries the phase-start line is written; otherwise the first
				// entry's key is the speaking player.
				if(reportPointInfo.exec.Count == 0) {
					desInfoList.Add(L10N.Localize("开始放逐发言"));
				}
				else {
					desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家发言"), reportPlayerInfoDic[reportPointInfo.exec[0].key].num));
				}
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.FangZhuFaYanPk) {    //放逐发言Pk
			if(reportPointInfo.execType == (int)OperExecType.ChengRenZhenFa) {
				desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家认狼"), reportPlayerInfoDic[reportPointInfo.exec[0].key].num));
			}
			else {
				if(reportPointInfo.exec.Count == 0) {
					desInfoList.Add(L10N.Localize("开始放逐pk发言"));
				}
				else {
					desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家发言"), reportPlayerInfoDic[reportPointInfo.exec[0].key].num));
				}
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.JingZhangKaiShi) { //竞选警长
			desInfoList.Add(L10N.Localize("开始竞选警长"));
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.JingZhangJingXuanFa) {//竞选警长退出或者发言
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.JingZhangJingXuanPk_Fa) {//竞选警长Pk退出或者发言
			if(reportPointInfo.execType == (int)OperExecType.JingZhangJingXuanWang) {
				// Every exec entry gets its own line, using its key as the player's uid.
				foreach (var info in reportPointInfo.exec) {
					desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家退出竞选"), reportPlayerInfoDic[info.key].num));
				}
			}
			else {
				if(reportPointInfo.exec.Count == 0) {
					desInfoList.Add(L10N.Localize("竞选警长pk发言"));
				}
				else {
					foreach (var info in reportPointInfo.exec) {
						desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家竞选警长发言"), reportPlayerInfoDic[info.key].num));
					}
				}
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.JingZhangTouPiao) {  //竞选警长投票
			if(reportPointInfo.execType == (int)OperExecType.JingZhangTouPiao) {
				desInfoList.Add(L10N.Localize("竞选警长投票结果"));
				ShowPollResult(reportPointInfo.exec, (OperProcessType)reportPointInfo.progressType);
			}
			if(reportPointInfo.execType == 0) {
				desInfoList.Add(L10N.Localize("开始竞选投票"));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.JingZhangPkTouPiao) {//竞选警长Pk投票
			if(reportPointInfo.execType == (int)OperExecType.JingZhangTouPiao) {
				desInfoList.Add(L10N.Localize("竞选警长pk投票结果"));
				ShowPollResult(reportPointInfo.exec, (OperProcessType)reportPointInfo.progressType);
			}
			if(reportPointInfo.execType == 0) {
				desInfoList.Add(L10N.Localize("开始竞选警长pk投票"));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.FangZhuTouPiao) {	//放逐投票
			if(reportPointInfo.execType == (int)OperExecType.FangZhuTouPiao) {
				desInfoList.Add(L10N.Localize("放逐投票结果"));
				ShowPollResult(reportPointInfo.exec, (OperProcessType)reportPointInfo.progressType);
			}
			if(reportPointInfo.execType == 0) {
				desInfoList.Add(L10N.Localize("开始放逐投票"));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.FangZhuPkTouPiao) { //放逐PK投票
			if(reportPointInfo.execType == (int)OperExecType.FangZhuTouPiao) {
				desInfoList.Add(L10N.Localize("放逐pk投票结果"));
				ShowPollResult(reportPointInfo.exec, (OperProcessType)reportPointInfo.progressType);
			}
			if(reportPointInfo.execType == 0) {
				desInfoList.Add(L10N.Localize("开始放逐pk投票"));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.PpLieRenKaiShi) {    //猎人开枪
			// An empty die list adds the peaceful-night line before any shot is reported.
			if(reportPointInfo.die.Count == 0) {
				desInfoList.Add(L10N.Localize("昨晚是平安夜"));
			}
			if(reportPointInfo.execType == (int)OperExecType.LieRenLaQiang) {
				desInfoList.Add(L10N.Localize("猎人执行动作"));
				desInfoList.Add(string.Format(L10N.Localize("猎人的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.FangZhuJuTouPiao) { //放逐狙头
			if(reportPointInfo.execType == (int)OperExecType.BaiChiZhenFaFang) {
				desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家是白痴"), reportPlayerInfoDic[reportPointInfo.exec[0].key].num));
			}
			if(reportPointInfo.execType == (int)OperExecType.LieRenLaQiang) {
				desInfoList.Add(L10N.Localize("猎人执行动作"));
				desInfoList.Add(string.Format(L10N.Localize("猎人的目标：<color=#fdfa03>【{0}号】</color>玩家"), reportPlayerInfoDic[reportPointInfo.exec[0].value].num));
			}
		}
		else if(reportPointInfo.progressType == (int)OperProcessType.LaFeiJinMiYu || reportPointInfo.progressType == (int)OperProcessType.PpLieRenZhuangYu) { //玩家留遗言
			desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家留遗言"), reportPlayerInfoDic[reportPointInfo.exec[0].key].num));
		}
	}

	/// <summary>
	/// Each entry is one vote, with key as the voter's uid and value as the target's uid. Votes are
	/// grouped by target and a line is printed per vote. Then the targets with the highest count
	/// are found. For example, votes 1→3, 2→3, 4→5 give target 3 the most, with 2 votes. If two or
	/// more targets tie, they are listed together with a tie line. A single leader is announced as
	/// elected or as exiled and dead, depending on the phase. No votes means maxNum stays −1 and no
	/// summary is written.
	/// </summary>
	private void ShowPollResult(List<IntIntME> dic, OperProcessType progressType) {
		Dictionary<int, List<int>> voteDic = new Dictionary<int, List<int>>();
		foreach (var item in dic) {
			if(voteDic.ContainsKey(item.value)) {
				voteDic[item.value].Add(item.key);
			}
			else {
				List<int> voteList = new List<int>();
				voteList.Add(item.key);
				voteDic.Add(item.value, voteList);
			}
			// 投票信息描述
			desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家投<color=#fdfa03>【{1}号】</color>玩家"), reportPlayerInfoDic[item.key].num, reportPlayerInfoDic[item.value].num));
		}

		// 票数最高的玩家
		string str = string.Empty;
		int maxNum = -1;
		foreach (var item in voteDic) {
			if(item.Value.Count > maxNum) {
				maxNum = item.Value.Count;
			}
		}

		if(maxNum != -1) {
			List<int> maxKeyList = new List<int>();
			foreach (var item in voteDic) {
				if(item.Value.Count == maxNum) {
					maxKeyList.Add(item.Key);
				}
			}

			if(maxKeyList.Count >= 2) {
				string str1 = string.Empty;
				for (int i = 0; i < maxKeyList.Count; i++) {
					// Each tied player is followed by a separator inside the localized fragment,
					// and the tie text goes after the last one.
					str1 += string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家、"), reportPlayerInfoDic[maxKeyList[i]].num);
				}
				desInfoList.Add(str1 + L10N.Localize("票数一致"));
			}
			else if(maxKeyList.Count == 1) {
				if(progressType == OperProcessType.JingZhangTouPiao || progressType == OperProcessType.JingZhangPkTouPiao) {
					desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家当选警长"), reportPlayerInfoDic[maxKeyList[0]].num));
				}
				// 黄昏挑逐阶段
				else if(progressType == OperProcessType.FangZhuTouPiao || progressType == OperProcessType.FangZhuPkTouPiao) {
					desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家被放逐"), reportPlayerInfoDic[maxKeyList[0]].num)); 
					desInfoList.Add(string.Format(L10N.Localize("<color=#fdfa03>【{0}号】</color>玩家死亡"), reportPlayerInfoDic[maxKeyList[0]].num));
				}
			}
		}
	}

	/// <summary>
	/// Reads the uid stored on the clicked button's listener, greys the button, disables that
	/// listener component, then sends the friend request.
	/// </summary>
	private void OnAddFriendClick(PointerEventData obj) {
		uEventListener listener = obj.pointerPress.GetOrAdd<uEventListener>();
		int uid = (int)listener.parameter;
		// 按钮变灰
		obj.pointerPress.transform.SetGray(true);
		listener.enabled = false;
		GameBackend.ApplyFriendRequst(uid);
	}

	/// <summary>
	/// Only requests the report. The data comes back through OnGetDetailReportAnswerEvent.
	/// </summary>
	public void SetData(string id) {
		GameBackend.GetDetailReportRequest(id);
	}

	public void SetData(GameReportInfo info) {
		OnGetDetailReport(info);
	}

	/// <summary>
	/// Loads the screen and passes it either a report id to fetch or a report already in hand.
	/// </summary>
	public static void ShowUI(string id) {
		GUIManager.Instance.LoadChildUI<GameReplayUI>("GameReplayUI", script => {
			script.SetData(id);
		});
	}

	public static void ShowUI(GameReportInfo obj) {
		GUIManager.Instance.LoadChildUI<GameReplayUI>("GameReplayUI", script => {
			script.SetData(obj);
		});
	}
}
