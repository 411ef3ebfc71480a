/*
 * Drives one job card in the identity-grab list: SetData links it to its VieCardUI and job and
 * shows either the owned card count or the currency cost. A click forwards the job and count to
 * VieCardUI.OnVieButton. While the card is enabled it listens for the server's grab answers and
 * marks itself taken, won or lost according to the job named in the reply.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VieCardItemClick : MonoBehaviour
{
    private Image Img_jobCards;
    private Image Btn_vie;
    private Transform Lbl_text;
    private Transform Lbl_IDNum;
    private Image Img_money;
    private Transform Lbl_num;
    private Transform Comp_consume;
    private VieCardUI vieCardUI;
    private Job job;
    private int Idnum;
    /// <summary>
    /// Set once a failure names this card's job; afterwards clicks only show a prompt.
    /// </summary>
    private bool viedCard = false;

    private void Awake()
    {
        Img_jobCards = transform.Find("Img_jobCards").GetComponent<Image>();
        Btn_vie = transform.Find("Btn_vie").GetComponent<Image>();
        Lbl_text = transform.Find("Btn_vie" + "/Lbl_text");
        Comp_consume = transform.Find("Comp_consume");
        Img_money = transform.Find("Comp_consume" + "/Img_money").GetComponent<Image>();
        Lbl_num = transform.Find("Comp_consume" + "/Lbl_num");
        Lbl_IDNum = transform.Find("Lbl_IDNum");
        Btn_vie.transform.GetOrAdd<uEventListener>().PointerClicked += OnBtn_vieClick;
    }

    private void OnDisable()
    {
        // The subscription follows enable state, so a disabled card ignores grab answers.
        GameBackend.playerExecAnswerEvent -= OnPlayerExecAnswerEvent;
    }

    private void OnEnable()
    {
        GameBackend.playerExecAnswerEvent += OnPlayerExecAnswerEvent;
    }

    private void OnPlayerExecAnswerEvent(protocol.v2.PlayerExecAnswer obj)
    {
        if (obj.type == (int)protocol.v2.PlayerExecType.QiangShenFen)
        {
            // The first colon-separated field is parsed as the job id; int.Parse throws if it is
            // not an integer.
            string[] ender = obj.ender.Split(':');
            if (obj.state == (int)PLResponse.Fail)
            {
                // Failures naming other jobs return without changing this card.
                if (int.Parse(ender[0]) == (int)job)
                {
                    vieCardUI.atlasCollection.ChangeSprite(Btn_vie, "AnNiuchang(LH)");
                    Lbl_text.SetText("已被抢光".Localize());
                    viedCard = true;
                }
                return;
            }
            if (obj.state == (int)PLResponse.Success)
            {
                // On success every card reacts: the winning job's card shines, the others go gray
                // at half opacity, and all hide their button and refresh the count.
                if (int.Parse(ender[0]) == (int)job)
                {
                    Img_jobCards.transform.SetShine();
                     Img_jobCards.transform.GetOrAdd<SetFlowLight>();
                } else
                {
                    Img_jobCards.transform.SetGray(true);
                    vieCardUI.atlasCollection.ChangeSprite(Btn_vie, "AnNiuchang(LH)");
                    transform.GetComponent<CanvasGroup>().alpha = 0.5f;
                }
                Btn_vie.transform.SetActive(false);
                SetIDdata(true);
            }
        }

    }

    private void OnBtn_vieClick(PointerEventData obj)
    {
        if (viedCard)
        {
            MessageBox.Prompt2("此身份牌已经被抢，请选择其他身份牌".Localize(), 3f);
            return;
        }
        vieCardUI.OnVieButton(job, Idnum);
    }


    private string GetIdcode(SystemSettingConfig.PropConfConfig.PropDate info)
    {
        // Returns the code of the first costPrivate entry for this card's job, or null if none
        // matches.
        for (int i = 0; i < info.costPrivate.Count; i++)
        {
            if (info.costPrivate[i].job == (int)job)
            {
                return info.costPrivate[i].code;
            }
        }
        return null;
    }

    private void SetIDdata(bool isshowvalue)
    {
        var data = ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.robIdentity);
        var publicID = DataPool.Instance.RenameCard(data.costPublic);
        var Id = DataPool.Instance.RenameCard(GetIdcode(data) );

       // Job-specific and universal cards both count: one private and two public cards give Idnum
       // 3.
       Idnum = Id + publicID;
        // After a successful grab only the label is refreshed and the cost panel is left as it is.
        if (isshowvalue)
        {
            Lbl_IDNum.SetText("拥有卡数 : " + Idnum);
            return;
        }
        if (Idnum>0)
        {
            Comp_consume.SetActive(false);
            Lbl_IDNum.SetText("拥有卡数 : " + Idnum);
            Lbl_IDNum.SetActive(true);
            return;
        }
        
        // With no cards, the cost panel shows the currency icon for type 1 or 2; other types keep
        // the prefab icon.
        if (data.costType == 1)
        {
            vieCardUI.atlasCollection.ChangeSprite(Img_money, "jinbi");
        }
        else if (data.costType == 2)
        {
            vieCardUI.atlasCollection.ChangeSprite(Img_money, "baoshi");
        }
        Lbl_num.SetText("X" + data.cost);
    }

    /// <summary>
    /// vieCardUI must be set before SetIDdata, which uses its atlasCollection, and Awake must
    /// already have found the child images.
    /// </summary>
    public void SetData(VieCardUI _vieCardUI, Job _job)
    {
        vieCardUI = _vieCardUI;
        job = _job;
        vieCardUI.atlasCollection.ChangeSprite(Img_jobCards, GameData.Instance.GetJobBigTexture(job));
        SetIDdata(false);
    }
}
