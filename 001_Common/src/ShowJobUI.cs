/*
 * Plays the role-reveal card for a Job and then removes itself. ShowUI loads the prefab, hands its
 * transform to loadSuccess and then calls SetData. SetData fills the skill, goal and name labels
 * at once and schedules the card animation. Destroy after 10 seconds ends the screen whether or
 * not the tweens have finished.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using PriteNor;
public class ShowJobUI : UIBase 
{
    private RoomUI roomUi;
    private Transform Comp_jobCards;
    private Image Img_jobCards;
    private Transform Comp_effect;
    private bool changeCard;
    public AtlasCollection atlasCollection;

    private Transform Lbl_skillDes;
    private Transform Lbl_goalDes;
    private Transform Lbl_JobName;


    private void Awake()
    {
        Comp_jobCards = transform.Find("Comp_jobCards");//card
        Img_jobCards = transform.Find("Comp_jobCards/Img_jobCards").GetComponent<Image>();
        Comp_effect = transform.Find("Comp_jobCards/Comp_effect");
        atlasCollection = transform.GetComponent<AtlasCollection>();

        Lbl_skillDes = transform.Find("Comp_botton/Lbl_skillDes");
        Lbl_goalDes = transform.Find("Comp_botton/Lbl_goalDes");

        Lbl_JobName = transform.Find("Comp_job/Lbl_JobName");
    }

    public void SetData(Job job)
    {
        Lbl_skillDes.SetText(ConfigManager.SystemSettingConfig.jobDesConfig.GetJobDesByJob(job).skillDes);
        Lbl_goalDes.SetText(ConfigManager.SystemSettingConfig.jobDesConfig.GetJobDesByJob(job).goalDes);
        Lbl_JobName.SetText(GameData.Instance.GetJobName(job));
        // After a 2 s delay, a 0.1 s fade to full alpha begins. Its OnStart swaps in the large job
        // texture, tweens the second material's _Amount from 0 to 1 over 2.5 s, and turns on the
        // effect with its depth set from SortOrder.
        Img_jobCards.DOFade(1f, 0.1f).SetDelay(2f).OnStart(() =>
        {
            atlasCollection.ChangeSprite(Img_jobCards, GameData.Instance.GetJobBigTexture(job));

            // Index 1 requires Comp_beiMian's renderer to have at least two materials.
            Material ma = Comp_jobCards.Find("Comp_beiMian").GetComponent<MeshRenderer>().materials[1];
            DOTween.To((value) =>
            {
                ma.SetFloat("_Amount", value);
            }, 0, 1, 2.5f);
            Comp_effect.SetActive(true);
            Comp_effect.GetOrAdd<UiDepth>().SetDepth(SortOrder, 2, false);
        });
        Destroy(gameObject, 10);
    }

    public static void ShowUI(Job job, System.Action<Transform> loadSuccess)
    {
        GUIManager.Instance.LoadChildUI<ShowJobUI>("ShowJobUI", (script) =>
        {
            loadSuccess(script.transform);
            script.SetData(job);
        });
    }
}
