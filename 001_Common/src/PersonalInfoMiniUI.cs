/*
 * Shows a compact profile popup for one player, with portrait, rank dan name, gender icon and
 * total wins, plus a details button and, outside a match, a kick button. The static ShowUI loads
 * the popup as a child UI and then calls SetData, which stores the RemotePlayerInfo that the click
 * handlers read later, so the handlers depend on SetData having run. A click on the mask, or any
 * VIP kick answer or notify from GameBackend, removes the popup through DestroyUI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using PriteNor;

public class PersonalInfoMiniUI : UIBase
{
    private BigPortrait Comp_bigPortrait;
    private Image Img_gender;
    private Transform Btn_details;
    private Transform Lbl_dan;
    private Transform Lbl_totalWins;
    private Transform Btn_kick;
    private Transform Btn_mask;
    private RectTransform Img_background;
    private Transform Lbl_des;
    AtlasCollection atlasCollection;

    RemotePlayerInfo remotePlayerInfo;

    SelectGuessJobUI selectGuessJobUI;

    private void Awake()
    {
        // The portrait component is added rather than fetched, so every Awake attaches a new
        // BigPortrait to that child.
        Comp_bigPortrait = transform.Find("Comp_bigPortrait").gameObject.AddComponent<BigPortrait>();
        Img_gender = transform.Find("Comp_bigPortrait/Img_gender").GetComponent<Image>();
        Btn_details = transform.Find("Comp_btn/Btn_details");
        Lbl_dan = transform.Find("Comp_dan/Lbl_dan");
        Lbl_totalWins = transform.Find("Comp_totalWins/Lbl_totalWins");
        Btn_kick = transform.Find("Comp_btn/Btn_kick");
        Img_background = transform.Find("Img_background").GetComponent<RectTransform>();
        Btn_mask = transform.Find("Btn_mask");
        Lbl_des = transform.Find("Lbl_des");
        // GetOrAdd reuses a SelectGuessJobUI already present on the in-game panel instead of
        // adding a second one.
        selectGuessJobUI = transform.Find("Comp_inTheGame").GetOrAdd<SelectGuessJobUI>();
        atlasCollection = transform.GetComponent<AtlasCollection>();
    }

    protected override void InitUI()
    {
    }

    protected override void OnAddListener()
    {
        Btn_details.GetOrAdd<uEventListener>().PointerClicked += OnBtn_detailsClick;
        Btn_kick.GetOrAdd<uEventListener>().PointerClicked += OnBtn_kickClick;
        Btn_mask.GetOrAdd<uEventListener>().PointerClicked += OnBtn_maskClck;
        // These are static events, so the matching removal in OnRemoveListener is what keeps a
        // removed popup from still receiving kick events.
        GameBackend.vipKickingPlayerAnswerEvent += OnVipKickingPlayerAnswerEvent;
        GameBackend.VipKickingPlayerNotifyEvent += OnVipKickingPlayerNotifyEvent;
    }

    protected override void OnRemoveListener()
    {
        Btn_details.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_detailsClick;
        Btn_kick.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_kickClick;
        Btn_mask.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_maskClck;
        GameBackend.vipKickingPlayerAnswerEvent -= OnVipKickingPlayerAnswerEvent;
        GameBackend.VipKickingPlayerNotifyEvent -= OnVipKickingPlayerNotifyEvent;
    }

    private void OnBtn_maskClck(UnityEngine.EventSystems.PointerEventData obj)
    {
        DestroyUI();
    }

    private void OnBtn_kickClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Kicking needs a strictly higher VIP level than the target; an equal level shows the
        // prompt instead, with 3 passed as its second argument.
        if (DataPool.Instance.localPlayer.vipLevel > remotePlayerInfo.vipLevel)
            GameBackend.VipKickingPlayerRequest(remotePlayerInfo.uid);
        else
            MessageBox.Prompt(L10N.Localize("您的vip等级不够"), 3);
    }

    private void OnBtn_detailsClick(UnityEngine.EventSystems.PointerEventData obj)
    {

        // For the local player, equips and VIP level come from DataPool's local player record
        // rather than from the passed RemotePlayerInfo.
        if (DataPool.Instance.IsSelf(remotePlayerInfo.uid))
            PersionalInfoUI.ShowUI(remotePlayerInfo.uid, true, DataPool.Instance.localPlayer.equips,DataPool.Instance.localPlayer.vipLevel);
        else
            PersionalInfoUI.ShowUI(remotePlayerInfo.uid, true, remotePlayerInfo.equips, remotePlayerInfo.vipLevel);
    }

    private void OnVipKickingPlayerNotifyEvent(VipKickingPlayerNotify obj)
    {
        DestroyUI();
    }

    /// <summary>
    /// The popup closes on any answer, whatever its content.
    /// </summary>
    private void OnVipKickingPlayerAnswerEvent(VipKickingPlayerAnswer obj)
    {
        DestroyUI();
    }

    public void DestroyUI()
    {
            // Removal is keyed by the parent transform's name, so the popup must still sit
            // directly under the parent it was loaded into.
            GUIManager.Instance.RemoveChildUI(transform.parent.name, gameObject);
    }

    public void SetData(RemotePlayerInfo _remotePlayerInfo, bool inTheGame, Job myJob, List<IntIntME> jobs, bool isGoodPeople, Job playerJob, System.Action<Job> _getGuessJib)
    {
        remotePlayerInfo = _remotePlayerInfo;
        Comp_bigPortrait.SetBigPortrait(remotePlayerInfo, null);

        // The dan shown comes from rankScore through the current season's rank configuration.
        var df = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(remotePlayerInfo.rankScore);
        Lbl_dan.SetText(df.name);

        // A sex value of 0 picks the first sprite, and any other value picks the second.
        if (remotePlayerInfo.sex == 0)
            atlasCollection.ChangeSprite(Img_gender, "nvbiaoshi");
        else
            atlasCollection.ChangeSprite(Img_gender, "nanbiaoshi");
        // This resizes the image to the sprite just assigned, since the two sprites may differ in
        // size.
        Img_gender.SetNativeSize();

        // Total wins is the sum of value over all identityWin entries; for example, entries of 3
        // and 5 show 8.
        int winCount = 0;
        for (int i = 0; i < remotePlayerInfo.career.identityWin.Count; i++)
        {
            winCount += remotePlayerInfo.career.identityWin[i].value;
        }
        Lbl_totalWins.SetText(winCount.ToString());
        // In a match the guess-job panel is shown and kick is hidden, and the background keeps its
        // height. Outside a match, kick shows only for other players, and the background height is
        // set to 680 with its width kept.
        if (inTheGame)
        {
            selectGuessJobUI.gameObject.SetActive(true);
            selectGuessJobUI.SetData(this, myJob, jobs, isGoodPeople, playerJob, _getGuessJib);
            Btn_kick.SetActive(false);
        }
        else
        {
            if (DataPool.Instance.IsSelf(remotePlayerInfo.uid))
                Btn_kick.SetActive(false);
            else
                Btn_kick.SetActive(true);

            Img_background.sizeDelta = new Vector2(Img_background.sizeDelta.x, 680);
        }
    }

    /// <summary>
    /// The optional arguments default to Job.None, null and false, which is enough for the
    /// out-of-game case where only player info is needed.
    /// </summary>
    public static void ShowUI(RemotePlayerInfo _remotePlayerInfo, bool inTheGame, Job myJob = Job.None, List<IntIntME> jobs = null, bool isGoodPeople = false, Job playerJob = Job.None, System.Action<Job> _getGuessJib = null)
    {
            GUIManager.Instance.LoadChildUI<PersonalInfoMiniUI>("PersonalInfoMiniUI", script =>
            {
                script.SetData(_remotePlayerInfo, inTheGame, myJob, jobs, isGoodPeople, playerJob, _getGuessJib);
            });
    }
}
