/*
 * Notice panel that closes when the player clicks its confirm button or its background mask;
 * either click destroys it. ShowUI loads it as a child UI with no setup callback, and
 * OnRemoveListener detaches both handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using PriteNor;

public class DeblockingQualifyingUI : UIBase {

    private Transform Btn_sure;
    private Transform mask;

    private void Awake() {
        Btn_sure = transform.Find("Btn_sure");
        mask = transform.Find("mask");
    }

    protected override void OnAddListener() {
        Btn_sure.GetOrAdd<uEventListener>().PointerClicked += OnItemClick;
        mask.GetOrAdd<uEventListener>().PointerClicked += OnItemClick;
    }

    protected override void OnRemoveListener() {
        Btn_sure.GetOrAdd<uEventListener>().PointerClicked -= OnItemClick;
        mask.GetOrAdd<uEventListener>().PointerClicked -= OnItemClick;
    }

    private void OnItemClick(PointerEventData obj) {
        Destroy(gameObject);
    }

    /// <summary>
    /// 显示UI
    /// </summary>
    public static void ShowUI() {
        GUIManager.Instance.LoadChildUI<DeblockingQualifyingUI>("DeblockingQualifyingUI",null);
    }

}
