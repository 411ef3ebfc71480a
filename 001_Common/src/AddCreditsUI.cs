/*
 * Shows a self-closing panel of point-raise buttons, one per configured bet amount; a click sends
 * a raise request and a successful server answer restyles the buttons. When the player's current
 * rank tier disallows betting, the buttons are greyed and not wired. A ten-second countdown runs,
 * and the panel destroys itself when it ends.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PriteNor;

public class AddCreditsUI : UIBase
{
    private Transform Comp_add = null;
    private Transform Comp_horizontal = null;
    private Transform Lbl_betDes = null;
    private NumberSprite Img_num = null;
    private Transform Comp_botton = null;
    private AtlasCollection atlasCollection;
    void Awake()
    {
        atlasCollection = this.transform.GetComponent<AtlasCollection>();
        this.Comp_add = this.transform.Find("Comp_add");
        this.Comp_horizontal = this.transform.Find("Comp_botton/Comp_horizontal");
        this.Lbl_betDes = this.transform.Find("Comp_botton/Lbl_betDes");
        this.Img_num = this.transform.Find("Comp_botton/Comp_countDown/Img_num").GetComponent<NumberSprite>();
        this.Comp_botton = this.transform.Find("Comp_botton");
    }
    /// <summary>
    /// Builds the buttons, then fades the bottom group's CanvasGroup alpha from 0 to 1 over 0.7 s
    /// after a 2.7 s delay, so that group needs a CanvasGroup component.
    /// </summary>
    protected override void InitUI()
    {
        UpdateUI();
        DG.Tweening.DOTween.To(v =>
        {
            Comp_botton.GetComponent<CanvasGroup>().alpha = v;
        },0,1,0.7f).SetDelay(2.7f);
    }

    protected override void OnAddListener()
    {
        GameBackend.playerExecAnswerEvent += OnPlayerExecAnswerEvent;       
    }

    protected override void OnRemoveListener()
    {
        GameBackend.playerExecAnswerEvent -= OnPlayerExecAnswerEvent;
    }

    //玩家加码
    private void OnPlayerExecAnswerEvent(protocol.v2.PlayerExecAnswer obj)
    {
        // On success, the button whose parameter text equals obj.ender gets one sprite at native
        // size; every other button gets the sprite UpdateUI uses when betting is disallowed.
        if ((int)State.ProtoSuccess == obj.state)
        {
            //加码消息
            MessageBox.Prompt(string.Format(L10N.Localize("加码{0}分成功"), obj.ender), 3f);
            for (int i = 0; i < Comp_horizontal.childCount; i++)
            {
                var child = Comp_horizontal.GetChild(i);
                if (obj.ender.Equals(child.GetComponent<uEventListener>().parameter.ToString()))
                {
                    var img = child.GetComponentInChildren<Image>();
                    atlasCollection.ChangeSprite(img, "jiamaanniu(xuanzhong)");
                    img.SetNativeSize();
                }
                else
                {
                    atlasCollection.ChangeSprite(child.GetComponentInChildren<Image>(), "jiamaanniu（hui）");
                }
            }
        }
    }

    

    private void UpdateUI()
    {
        SystemSettingConfig.RankSeasonConfig Config = ConfigManager.SystemSettingConfig.rankSeasonConfig;
        // Config text stores line breaks as a backslash followed by n, and they are turned into
        // real newlines here.
        Lbl_betDes.SetText(Config.betDes.Replace("\\n","\n"));
        SystemSettingConfig.RankSeasonConfig.RankDanInfo info = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(DataPool.Instance.localPlayer.seasonScore);
        for (int i = 0; i < Config.betAbsScore.Count; i++)
        {
            // Each betAbsScore entry clones the Comp_add template into the row; its parameter is
            // later matched against clicks and answers.
            var item = StaticFuntion.CreatePrefabSetZero(Comp_add.gameObject, Comp_horizontal);
            item.SetActive(true);
            item.transform.Find("Text").SetText(string.Format(L10N.Localize("加{0}分"), Config.betAbsScore[i]));
            if (!info.isBet)
            {
                atlasCollection.ChangeSprite(item.GetComponentInChildren<Image>(), "jiamaanniu（hui）");
            }
            else
            {
                var uEvent = item.GetOrAdd<uEventListener>();
                uEvent.parameter = Config.betAbsScore[i];
                uEvent.PointerClicked += OnAddCreditsClick;
            }
        }
        // The digit counts down 10 seconds and the panel is destroyed at the same moment, whether
        // or not an amount was chosen.
        Countdown.RunSecondsCounter(10, transform, (seconds) =>
        {
            this.Img_num.Number = seconds;
        });
        Destroy(gameObject, 10f);
        
    }

    //加码
    private void OnAddCreditsClick(PointerEventData obj)
    {
        // Reads back the entry stored in UpdateUI as text and parses it to the raise amount.
        var text = (string)obj.pointerPress.GetOrAdd<uEventListener>().parameter;
        GameBackend.PlayerExecRequest(protocol.v2.PlayerExecType.JiFenJiaMa, int.Parse(text));
    }
    /// <summary>
    /// Loads the panel as a child UI and reparents it under parent once loaded.
    /// </summary>
    public static void ShowUI(Transform parent)
    {
        GUIManager.Instance.LoadChildUI<AddCreditsUI>("AddCreditsUI", (script) =>
        {
            script.transform.SetParent(parent);
        });
    }
}
