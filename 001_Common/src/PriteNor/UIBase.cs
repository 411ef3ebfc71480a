// The maker's framework: the base of every screen that GUIManager loads.
using System;
using UnityEngine;

public enum UIType { NORMAl, TOP }

// A pop-up shown one at a time: GUIManager shows the next one when this one raises Closed.
public interface ISequenceUI
{
    event Action Closed;
    void ShowSequenceUI();
}

public class UIBase : MonoBehaviour
{
    int sortOrder;

    public virtual UIType GetUIType { get { return UIType.NORMAl; } }

    // The screen's canvas draws at this order (GUIManager sets it right after loading).
    public int SortOrder
    {
        get { return sortOrder; }
        set
        {
            sortOrder = value;
            var canvas = GetComponent<Canvas>();
            if (canvas) { canvas.overrideSorting = true; canvas.sortingOrder = value; }
        }
    }

    // Subclasses find their children in Awake; listeners follow enable/disable, InitUI runs once loaded.
    void OnEnable() { OnAddListener(); }
    void Start() { InitUI(); }
    public virtual void OnDisable() { OnRemoveListener(); }
    public virtual void Update() { }
    protected virtual void InitUI() { }
    protected virtual void OnAddListener() { }
    protected virtual void OnRemoveListener() { }

    public void SetBlur() { PriteNor.GUIManager.Instance.SetBlur(transform); }

    public void SetPlayerStateForBulletScreen(BulletScreenManager.PlayerStateForBulletScreen state)
    {
        BulletScreenManager.SetPlayerStateForBulletScreen(state);
    }
}
