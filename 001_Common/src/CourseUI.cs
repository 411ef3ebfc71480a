/*
 * Help screen with two tabs, how-to-play and drupal, each filled from the system settings config.
 * A tab click rebuilds that tab's ListView from its config list, and the list calls
 * OnUpDataItemHow or OnUpDataItemDrupal for each row. Those callbacks hand the row's data to a
 * DrupalItemClick component on the row object. The back button pops this UI through GUIManager.
 */
using UnityEngine;
using UnityEngine.UI;
using PriteNor;
using UnityEngine.EventSystems;

public class CourseUI : UIBase {

    private Transform Btn_back;
    private Transform Btn_howToPlay;
    private Transform Btn_drupal;
    private ListView listView_howToPlay;
    private ListView listView_drupal;

    private void Awake() {
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        Btn_howToPlay = transform.Find("Comp_topContent/Toggle2");
        Btn_drupal = transform.Find("Comp_topContent/Toggle3");
       
        listView_howToPlay = transform.Find("ScrollViewMask2/ListView/grid").GetComponent<ListView>();
        listView_drupal = transform.Find("ScrollViewMask3/ListView/grid").GetComponent<ListView>();
    }

    protected override void InitUI() {
       
    }

    protected override void OnAddListener() {
        // Listeners are attached through GetOrAdd, so OnRemoveListener reaches the same
        // uEventListener instances and detaches the same handlers.
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_howToPlay.GetOrAdd<uEventListener>().PointerClicked += OnBtn_howToPlayClick;
        Btn_drupal.GetOrAdd<uEventListener>().PointerClicked += OnBtn_drupalClick;
    }

    protected override void OnRemoveListener() {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_howToPlay.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_howToPlayClick;
        Btn_drupal.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_drupalClick;
    }

    private void OnBtn_howToPlayClick(PointerEventData obj) {
        // Neither list is filled until its tab is clicked, because InitUI does nothing, and each
        // click builds the list again.
        listView_howToPlay.InitListView(ConfigManager.SystemSettingConfig.howToPlayConfig.HowDatalist, OnUpDataItemHow, 0);
    }

    private void OnBtn_drupalClick(PointerEventData obj) {
        listView_drupal.InitListView(ConfigManager.SystemSettingConfig.drupalConfig.DrupalDatalist, OnUpDataItemDrupal, 0);
    }

    public void OnUpDataItemHow(GameObject go, object data) {
        // The cast requires every entry in HowDatalist to be a HowDate.
        var howData = (SystemSettingConfig.HowToPlayConfig.HowDate) data;
        var itemClick = go.GetOrAdd<DrupalItemClick>();
        itemClick.SethowData(howData);
    }

    public void OnUpDataItemDrupal(GameObject go, object data) {
        // The cast requires every entry in DrupalDatalist to be a drupalDate.
        var howData = (SystemSettingConfig.DrupalConfig.drupalDate)data;
        var itemClick = go.GetOrAdd<DrupalItemClick>();
        itemClick.SetdrupalData(howData);
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtn_backClick(PointerEventData obj) {
        GUIManager.Instance.PopUI();
    }

    /// <summary>
    /// 显示UI
    /// </summary>
    public static void ShowUI() {
        GUIManager.Instance.LoadUI<CourseUI>("CourseUI", null, true);
    }
}
