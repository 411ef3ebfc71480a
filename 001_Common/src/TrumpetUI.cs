/*
 * Runs the panel for sending a colored server-wide message: the player types text, picks one of
 * six color buttons and presses send. ShowUI loads the panel and calls SetData, which reads the
 * owned card count and restores the last saved color by replaying a click on its button. Every
 * color click goes through SetButtonScale, which records trumpetColor, tweens the chosen button
 * larger and the previous one back, and saves the choice to PlayerPrefs. Sending checks emptiness
 * and length, strips markup, wraps the text in a color tag, then sends at once when cards are
 * owned or first asks the player to confirm a currency cost.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PriteNor;

public class TrumpetUI : UIBase
{

    /// <summary>
    /// Declaration order fixes the integer values 0 to 5 that SetData matches against the saved
    /// PlayerPrefs value, so reordering members changes which color a saved value restores.
    /// </summary>
    public enum TrumpetColor
    {
        White,
        Red,
        Yellow,
        Green,
        Blue,
        DeepYellow,
    }

    /// <summary>
    /// PlayerPrefs key under which the selected color is saved and read back; the string is a key,
    /// not a color value.
    /// </summary>
    private string lastColor = "lastColor";
    private Transform mask;

    private InputField Input_content;
    private Transform Btn_send;

    private Transform Btn_white;

    private Transform Btn_red;
    private Transform Btn_yellow;

    private Transform Btn_green;
    private Transform Btn_blue;
    private Transform Btn_deepYellow;
    private Transform Lbl_trumpetIDNum;
    private Transform Lbl_wordLimit;
    /// <summary>
    /// Maximum allowed length, compared against ZhLength()/2 both in the counter label and in the
    /// send check.
    /// </summary>
    private int limit = 30;
    private TrumpetColor trumpetColor = TrumpetColor.White;
    /// <summary>
    /// Button currently shown enlarged; it is null until the first color is chosen, which
    /// SetButtonScale checks before shrinking it.
    /// </summary>
    public Transform lastButton;
    /// <summary>
    /// Owned card count set in SetData; zero or less sends the player through the paid confirmation
    /// path in OnBtn_sendClick.
    /// </summary>
    private int trumpetNum;

    private void Awake()
    {
        mask = transform.Find("mask");
        Input_content = transform.Find("Input_content").GetComponent<InputField>();
        Btn_send = transform.Find("Btn_send");
        Btn_white = transform.Find("Comp_color" + "/Btn_white");
        Btn_red = transform.Find("Comp_color" + "/Btn_red");
        Btn_yellow = transform.Find("Comp_color" + "/Btn_yellow");
        Btn_green = transform.Find("Comp_color" + "/Btn_green");
        Btn_blue = transform.Find("Comp_color" + "/Btn_blue");
        Btn_deepYellow = transform.Find("Comp_color" + "/Btn_deepYellow");
        Lbl_wordLimit = transform.Find("Lbl_word/Lbl_wordLimit");
        // The input listener is added once here, while the pointer listeners are attached and
        // detached in the base class hooks below.
        Input_content.onValueChanged.AddListener(OnInput_contentChange);
        Lbl_trumpetIDNum = transform.Find("Lbl_trumpetIDNum");
    }

    protected override void InitUI()
    {
        SetBlur();
    }

 

    protected override void OnAddListener()
    {
        // GetOrAdd puts a uEventListener on each target if it has none, so these subscriptions
        // work on plain transforms.
        mask.GetOrAdd<uEventListener>().PointerClicked += OnMaskClick;
        Btn_send.GetOrAdd<uEventListener>().PointerClicked += OnBtn_sendClick;
        Btn_white.GetOrAdd<uEventListener>().PointerClicked += OnBtn_whiteClick;
        Btn_red.GetOrAdd<uEventListener>().PointerClicked += OnBtn_redClick;
        Btn_yellow.GetOrAdd<uEventListener>().PointerClicked += OnBtn_yellowClick;
        Btn_green.GetOrAdd<uEventListener>().PointerClicked += OnBtn_greenClick;
        Btn_blue.GetOrAdd<uEventListener>().PointerClicked += OnBtn_blueClick;
        Btn_deepYellow.GetOrAdd<uEventListener>().PointerClicked += OnBtn_deepYellowClick;
    }

    protected override void OnRemoveListener()
    {
        // Each removal mirrors one addition above; a handler added without its matching removal
        // would pile up and fire more than once if the hooks run again.
        mask.GetOrAdd<uEventListener>().PointerClicked -= OnMaskClick;
        Btn_send.GetOrAdd<uEventListener >().PointerClicked -= OnBtn_sendClick;
        Btn_white.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_whiteClick;
        Btn_red.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_redClick;
        Btn_yellow.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_yellowClick;
        Btn_green.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_greenClick;
        Btn_blue.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_blueClick;
        Btn_deepYellow.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_deepYellowClick;
    }

    //关闭界面
    private void OnMaskClick(PointerEventData obj)
    {
        Destroy(gameObject);
    }

    private void OnInput_contentChange(string arg0)
    {
        // Integer division truncates: a ZhLength of 61 shows 30 and stays within the limit, while
        // 62 shows 31 and exceeds it.
        Lbl_wordLimit.SetText(string.Format("({0}/{1})", arg0.ZhLength()/2, limit));
        // The label color only warns; the hard length check is repeated in OnBtn_sendClick.
        if (arg0.ZhLength() / 2 > limit)
        {
            Lbl_wordLimit.GetComponent<Text>().color = new Color(155 / 255f, 1 / 255f, 3 / 255f);
        }
        else
        {
            Lbl_wordLimit.GetComponent<Text>().color = new Color(243 / 255f, 155 / 255f, 22 / 255f);
        }
    }

    private void OnBtn_deepYellowClick(PointerEventData obj)
    {
        SetButtonScale(TrumpetColor.DeepYellow, Btn_deepYellow);
    }

    private void OnBtn_blueClick(PointerEventData obj)
    {
        SetButtonScale(TrumpetColor.Blue, Btn_blue);
    }

    private void OnBtn_greenClick(PointerEventData obj)
    {
        SetButtonScale(TrumpetColor.Green, Btn_green);
    }

    private void OnBtn_yellowClick(PointerEventData obj)
    {
        SetButtonScale(TrumpetColor.Yellow, Btn_yellow);
    }

    private void OnBtn_redClick(PointerEventData obj)
    {
        SetButtonScale(TrumpetColor.Red, Btn_red);
    }

    private void OnBtn_whiteClick(PointerEventData obj)
    {
        SetButtonScale(TrumpetColor.White, Btn_white);
    }

    //按钮点击
    private void OnBtn_sendClick(PointerEventData obj)
    {
        string content = Input_content.text;
        // Empty text is rejected before the length check, and both rejections leave the panel open
        // so the player can edit.
        if (string.IsNullOrEmpty(content))
        {
            MessageBox.Prompt("内容不能为空".Localize(), 3f);
            return;
        }
        if (content.ZhLength()/2 > limit)
        {

            MessageBox.Prompt("字数超出限制".Localize(), 3f);
            return;
        }
        // Stripping runs before the color tag is added, so the tag this method wraps around the
        // text is kept.
        content = GameData.Striphtml(content);
        // Each color wraps the text in its own rich-text color tag; a value outside the six
        // members would send the text untagged.
        if (trumpetColor == TrumpetColor.White)
        {
            content = string.Format("<color=#ffffff>{0}</color>", content);
        }
        else if (trumpetColor == TrumpetColor.Red)
        {
            content = string.Format("<color=#e70012>{0}</color>", content);
        }
        else if (trumpetColor == TrumpetColor.Yellow)
        {
            content = string.Format("<color=#fef102>{0}</color>", content);
        }
        else if (trumpetColor == TrumpetColor.Green)
        {
            content = string.Format("<color=#1ed119>{0}</color>", content);
        }
        else if (trumpetColor == TrumpetColor.Blue)
        {
            content = string.Format("<color=#00a0ea>{0}</color>", content);
        }
        else if (trumpetColor == TrumpetColor.DeepYellow)
        {
            content = string.Format("<color=#f39e00>{0}</color>", content);
        }
        // Owned cards allow sending with no prompt, and the panel closes right after the request
        // is issued.
        if (trumpetNum > 0)
        {
            GameBackend.PlayerSendAllServerMsgRequest(content);
            Destroy(gameObject);
        }
        else
        {
            // Cost and cost type come from the same typhon prop entry whose costPublic SetData
            // uses for the card count.
            var moneyNum = ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.typhon).cost;
            var moneyType = ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.typhon).costType;
            string moneyTypeName = string.Empty;
            // Only types 1 and 2 get a name; any other type leaves the name empty in the prompt.
            if (moneyType == 1)
            {
                moneyTypeName = "金币";
            }
            else if (moneyType == 2)
            {
                moneyTypeName = "金水";
            }
            MessageBox.ConsumeMsgBox(String.Format("全服喊话会消耗 {0}{1}".Localize(), moneyTypeName, moneyNum), DataPool.Instance.LocalUID,
                  delegate(bool sure)
                  {
                      if (sure)
                      {
                          // Short funds open a second box whose OK button opens VipUI; the trumpet
                          // panel stays open in that case.
                          if (DataPool.Instance.localPlayer.money < moneyNum)
                              MessageBox.MsgBox("金水不足,去购买一点金水吧".Localize(), null, true,
                               delegate(bool ok)
                               {
                                   if (ok) VipUI.ShowUI(false);
                               }, 0, BoxType.Normal);
                          else {

                              GameBackend.PlayerSendAllServerMsgRequest(content);
                              Destroy(gameObject);
                          }
                      }
                  }, BoxType.Normal);
        }
    }

    /// <summary>
    /// Shared by all six color handlers and by SetData; scales the previous button back to 1 and
    /// the new one to 1.5 over 0.3 seconds, then saves the enum value.
    /// </summary>
    private void SetButtonScale(TrumpetColor color, Transform currentButton)
    {
        trumpetColor = color;
        if(lastButton!=null)
            lastButton.DOScale(1, 0.3f);
        lastButton = currentButton;
        lastButton.DOScale(1.5f, 0.3f);
        // For an enum, GetHashCode returns the underlying integer, so this stores 0 to 5, the same
        // values SetData's switch compares with.
        PlayerPrefs.SetInt(lastColor,trumpetColor.GetHashCode());
    }

    public void SetData()
    {
        // The count shown in Lbl_trumpetIDNum and used by OnBtn_sendClick to choose between free
        // and paid sending.
        trumpetNum = DataPool.Instance.RenameCard(ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.typhon).costPublic);
        Lbl_trumpetIDNum.SetText(String.Format("拥有喊话卡:{0}", trumpetNum));
       // GetInt returns 0 when the key has never been set, which maps to White; any unmatched
       // value also falls back to White.
       var color = PlayerPrefs.GetInt(lastColor);
        switch (color)
        {
            case(int)TrumpetColor.White:
                // Handlers are called with null event data, which they do not read, so this
                // replays a click without a pointer event.
                OnBtn_whiteClick(null);
                break;
            case (int)TrumpetColor.Red:
                OnBtn_redClick(null);
                break;
            case (int)TrumpetColor.Yellow:
                OnBtn_yellowClick(null);
                break;
            case (int)TrumpetColor.Green:
                OnBtn_greenClick(null);
                break;
            case (int)TrumpetColor.Blue:
                OnBtn_blueClick(null);
                break;
            case (int)TrumpetColor.DeepYellow:
                OnBtn_deepYellowClick(null);
                break;
            default:
                OnBtn_whiteClick(null);
                break;
        }
    
    }

    public static void ShowUI()
    {
        // SetData is deferred to the load callback because it needs the script instance that
        // LoadChildUI hands back.
        GUIManager.Instance.LoadChildUI<TrumpetUI>("TrumpetUI", delegate(TrumpetUI script)
        {
            script.SetData();
        });
    }
}
