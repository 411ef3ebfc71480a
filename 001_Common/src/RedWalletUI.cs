/*
 * Plays a red-envelope opening sequence that reveals a money amount. ShowUI loads the panel and
 * passes the amount to SetData. SetData fills in the name and a random message from the system
 * config, starts the scale-up tween and the OpenWallet coroutine. The coroutine waits in real
 * time, so a paused time scale does not stall it. After the opening animation it shows the chest,
 * the amount, a close hint and a share button, and only then lets a tap close the panel.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using System;
using PriteNor;

public class RedWalletUI : UIBase
{
    USpriteAnimation uSpriteAnimation;
    Transform Comp_wallet;
    Transform Lbl_name;
    Transform Lbl_leaveWord;
    Transform Lbl_prompt;
    Transform Lbl_money;
    Transform Img_open;
    Transform Img_zhexian;
    Transform baoxiang;
    Transform mask;
    Transform Lbl_closeprompt;
    Transform Btn_share;
    string money;
    List<string> leave = new List<string>();
    System.Random random = new System.Random();

    void Awake()
    {
        Comp_wallet = transform.Find("Comp_wallet");
        mask = transform.Find("mask");
        Img_zhexian = transform.Find("Comp_wallet/Img_zhexian");
        Img_open = transform.Find("Comp_wallet/Img_open");
        Lbl_money = transform.Find("Comp_wallet/Lbl_money");
        Lbl_leaveWord = transform.Find("Comp_wallet/Lbl_leaveWord");
        Lbl_prompt = transform.Find("Comp_wallet/Lbl_prompt");
        Lbl_name = transform.Find("Comp_wallet/Lbl_name");
        baoxiang = transform.Find("baoxiang");
        Lbl_closeprompt = transform.Find("Comp_wallet/Lbl_closeprompt");
        Btn_share = transform.Find("Comp_wallet/Btn_share");
        uSpriteAnimation = Img_open.GetComponent<USpriteAnimation>();
        Btn_share.GetOrAdd<uEventListener>().PointerClicked += OnBtn_shareClick;
    }

    protected override void InitUI()
    {
        // The chest gets a higher sort order (SortOrder + 5) than the panel (SortOrder + 1) so it
        // draws on top of it.
        transform.GetOrAdd<UiDepth>().SetDepth(SortOrder + 1, 1, true);
        baoxiang.GetOrAdd<UiDepth>().SetDepth(SortOrder + 5, 2, false);
    }

    private void OnBtn_shareClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        ShareSdkManager.GetInstance().ShareWechat(2,0);
    }

    private void OnMaskClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        Destroy(gameObject);   
    }

    public override UIType GetUIType
    {
        get
        {
            return UIType.TOP;
        }
    }
    IEnumerator OpenWallet()
    {
        // This half-second wait matches the 0.5 s scale tween started in SetData; the sprite
        // animation starts once the envelope has grown.
        yield return new WaitForSecondsRealtime(0.5f);
        uSpriteAnimation.enabled = true;
        yield return new WaitForSecondsRealtime(1);
        // Tap-to-close is attached only after the animation, so early taps cannot dismiss the
        // panel mid-sequence.
        transform.GetOrAdd<uEventListener>().PointerClicked += OnMaskClick;
        baoxiang.SetActive(true);
        AudioManager.Play("M_M4");
        Img_zhexian.SetActive(false);
        Img_open.SetActive(false);
        Lbl_prompt.SetText("您领取了红包，可在实物红包中提现");
        // The amount is shown exactly as passed in, prefixed with a yen sign and with no
        // formatting.
        Lbl_money.SetText("¥" + money);
        Lbl_money.SetActive(true);
        Lbl_closeprompt.SetActive(true);
        Btn_share.SetActive(true);
    }
    void SetData(string _money)
    {
        int index = 0;
        money = _money;
        // When the message list is empty, the name and message labels keep their prefab text.
        leave = ConfigManager.SystemSettingConfig.walletBase.walletDate.leaveWord;
        if (leave.Count != 0)
        {
            // With one message the index stays 0. Otherwise Next's upper bound is exclusive, so a
            // count of 3 gives 0, 1 or 2.
            if (leave.Count != 1)
            {
                index = random.Next(0, leave.Count);
            }
            Lbl_name.SetText(ConfigManager.SystemSettingConfig.walletBase.walletDate.walletName);
            Lbl_leaveWord.SetText(leave[index]);
        }

        StartCoroutine(OpenWallet());
        // Adds 1.9 to the x and y scale over 0.5 s; for example, a starting scale of 1 ends at
        // 2.9.
        Comp_wallet.DOBlendableScaleBy(new Vector3(1.9f, 1.9f, 1), 0.5f);
    }

    public static void ShowUI(string _money)
    {
        GUIManager.Instance.LoadChildUI<RedWalletUI>("RedWalletUI", script => {
            script.SetData(_money);
        });
    }
}
