/*
 * Shows a quick-join panel with four table choices and a mask behind them. Awake finds the mask
 * and the four buttons by child path. The UIBase hooks InitUI, OnAddListener and OnRemoveListener
 * apply a blur and attach or detach one click handler per element. Each button handler passes its
 * own MoldType to the current world mode's EnterOrCreateRoom, and sends a quick-enter request with
 * the same type to GameBackend only when that call returns true. Clicking the mask destroys the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using PriteNor;
using protocol.v2;
using UnityEngine.EventSystems;

/// <summary>
/// 快速加入
/// </summary>
public class QuickJoinUI : UIBase
{
  #region 属性变量

  /// <summary>
  /// 初级普通场
  /// </summary>
  Transform Btn_sixNovice;
  /// <summary>
  /// 初级经典场
  /// </summary>
  Transform Btn_nineNovice;
  /// <summary>
  /// 中级普通场
  /// </summary>
  Transform Btn_twelveStandard;
  /// <summary>
  /// 中级经典场
  /// </summary>
  Transform Btn_twelveSuperior;

    /// <summary>
    /// Full-screen backdrop child; a click on it closes the panel in OnMaskClick.
    /// </summary>
    Transform mask;

  #endregion

  #region 成员方法    
  // Unity 回调
  void Awake()
  {
        // Paths are relative to this panel's root, so a renamed or moved child leaves the matching
        // field null.
        mask = transform.Find("mask");
        Btn_sixNovice = transform.Find("Comp_beijing/Btn_sixNovice");
        Btn_nineNovice = transform.Find("Comp_beijing/Btn_nineNovice");
        Btn_twelveStandard = transform.Find("Comp_beijing/Btn_twelveStandard");
        Btn_twelveSuperior = transform.Find("Comp_beijing/Btn_twelveSuperior");
 }
  #region 界面方法

  /// <summary>
  /// 界面初始化
  /// </summary>
  protected override void InitUI()
  {
        SetBlur();
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    protected override void OnAddListener()
    {
        // GetOrAdd reuses the uEventListener already on each element, so OnRemoveListener below
        // detaches from the same component these handlers were added to.
        mask.GetOrAdd<uEventListener>().PointerClicked += OnMaskClick;
        Btn_sixNovice.GetOrAdd<uEventListener>().PointerClicked += OnBtn_sixNoviceClick;
        Btn_nineNovice.GetOrAdd<uEventListener>().PointerClicked += OnBtn_nineNoviceClick;
        Btn_twelveStandard.GetOrAdd<uEventListener>().PointerClicked += OnBtn_twelveStandardClick;
        Btn_twelveSuperior.GetOrAdd<uEventListener>().PointerClicked += OnBtn_twelveSuperiorClick;
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    protected override void OnRemoveListener()
    {
        mask.GetOrAdd<uEventListener>().PointerClicked -= OnMaskClick;
        Btn_sixNovice.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_sixNoviceClick;
        Btn_nineNovice.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_nineNoviceClick;
        Btn_twelveStandard.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_twelveStandardClick;
        Btn_twelveSuperior.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_twelveSuperiorClick;
    }

 
    #endregion


    #region 输入消息响应

    private void OnMaskClick(PointerEventData obj)
    {
        // Closing destroys the panel's own GameObject rather than hiding it, so ShowUI has to load
        // a fresh instance the next time.
        GameObject.Destroy(this.gameObject);
    }
    /// <summary>
    /// 6人初级普通
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtn_sixNoviceClick(PointerEventData obj)
    {
        // EnterOrCreateRoom acts as a gate: the server request below is sent only when it returns
        // true for this MoldType, and the other three handlers follow the same pattern with their
        // own type.
        if (GameMode.currentMode.GetWorldMode().EnterOrCreateRoom(MoldType.LIST_6_N))
        {
            GameBackend.QuikEnterRoomRequest(MoldType.LIST_6_N);
        }
    }
    /// <summary>
    /// 9人初级经典
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtn_nineNoviceClick(PointerEventData obj)
    {
        if (GameMode.currentMode.GetWorldMode().EnterOrCreateRoom(MoldType.LIST_9_Q))
        {
            GameBackend.QuikEnterRoomRequest(MoldType.LIST_9_Q);
        }
    }
    /// <summary>
    /// 12人中级普通
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtn_twelveStandardClick(PointerEventData obj)
    {
        if (GameMode.currentMode.GetWorldMode().EnterOrCreateRoom(MoldType.LIST_12_C))
        {
            GameBackend.QuikEnterRoomRequest(MoldType.LIST_12_C);
        }
    }
    /// <summary>
    /// 12人中级经典
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtn_twelveSuperiorClick(PointerEventData obj)
    {
        if (GameMode.currentMode.GetWorldMode().EnterOrCreateRoom(MoldType.LIST_12_H))
        {
            GameBackend.QuikEnterRoomRequest(MoldType.LIST_12_H);
        }
    }
    #endregion

    #region 外部接口
    // 外部接口

    public static void ShowUI()
    {
        // The null callback means the panel needs no data after loading; all of its setup happens
        // in Awake, InitUI and OnAddListener.
        GUIManager.Instance.LoadChildUI<QuickJoinUI>("QuickJoinUI", null);
    }

    #endregion

    #endregion
}
