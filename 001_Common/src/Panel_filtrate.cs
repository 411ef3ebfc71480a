/*
 * A category filter popup for the shop and backpack lists, driven by SetData, which opens it,
 * stores the ShopUI and the mode that every button forwards, and reshapes the layout for that
 * mode. Awake caches the child transforms by path once. OnEnable and OnDisable attach and detach
 * the click handlers, so each time the panel is shown it has exactly one subscription per control.
 * Each category handler passes its category and the stored mode to shopUI, then hides the panel.
 * Clicking the mask only hides it.
 */
using UnityEngine;

public class Panel_filtrate : MonoBehaviour {
    /// <summary>
    /// Clicking this child closes the panel without changing the category.
    /// </summary>
    Transform mask;
    RectTransform Img_background;
    Transform Btn_hairOrnament;
    Transform Btn_hair;
    Transform Btn_eye;
    Transform Btn_face;
    Transform Btn_faceUp;
    Transform Btn_ear;
    Transform Btn_faceMiddle;
    Transform Btn_faceBelow;
    Transform Btn_all;
    Transform Btn_rahmen;
    Transform Btn_backpackProps;
    Transform Btn_all2;
    /// <summary>
    /// Holds Btn_rahmen, Btn_backpackProps and Btn_all2, and is shown only in backpack mode.
    /// </summary>
    Transform Comp_bigButtonGroup;
    private ShopUI shopUI;
    /// <summary>
    /// Set by SetData and sent with every tab click, so the same panel can filter either the shop
    /// or the backpack list.
    /// </summary>
    private ShopUI.ShopOrBackpack shopOrBackpack;
    void Awake() {
        mask = transform.Find ("mask");
        Img_background = transform.Find ("Img_background") as RectTransform;
        Btn_hairOrnament = transform.Find ("Comp_ButtonGroup/Btn_hairOrnament");
        Btn_hair = transform.Find ("Comp_ButtonGroup/Btn_hair");
        Btn_eye = transform.Find ("Comp_ButtonGroup/Btn_eye");
        Btn_face = transform.Find ("Comp_ButtonGroup/Btn_face");
        Btn_faceUp = transform.Find ("Comp_ButtonGroup/Btn_faceUp");
        Btn_ear = transform.Find ("Comp_ButtonGroup/Btn_ear");
        Btn_faceMiddle = transform.Find ("Comp_ButtonGroup/Btn_faceMiddle");
        Btn_faceBelow = transform.Find ("Comp_ButtonGroup/Btn_faceBelow");
        Btn_all = transform.Find ("Comp_ButtonGroup/Btn_all");
        Btn_rahmen = transform.Find ("Comp_ButtonGroup/Comp_bigButtonGroup/Btn_rahmen");
        Btn_backpackProps = transform.Find ("Comp_ButtonGroup/Comp_bigButtonGroup/Btn_backpackProps");
        Btn_all2 = transform.Find ("Comp_ButtonGroup/Comp_bigButtonGroup/Btn_all2");
        Comp_bigButtonGroup = transform.Find ("Comp_ButtonGroup/Comp_bigButtonGroup");
    }
    
    /// <summary>
    /// Must mirror OnEnable one to one. A handler added there but not removed here is added again
    /// on the next enable, and a single click would then call shopUI twice.
    /// </summary>
    void OnDisable() {
        mask.GetOrAdd<uEventListener> ().PointerClicked -= OnmaskClick; 
        Btn_hairOrnament.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_hairOrnamentClick; 
        Btn_hair.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_hairClick; 
        Btn_eye.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_eyeClick; 
        Btn_face.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_faceClick; 
        Btn_faceUp.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_faceUpClick;
        Btn_ear.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_earClick;
        Btn_faceMiddle.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_faceMiddleClick;
        Btn_faceBelow.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_faceBelowClick;
        Btn_all.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_allClick;
        Btn_rahmen.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_rahmenClick; 
        Btn_backpackProps.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_backpackPropsClick; 
        // Btn_all2 shares the Btn_all handler, so the "all" filter stays reachable in backpack
        // mode, where Btn_all is hidden.
        Btn_all2.GetOrAdd<uEventListener> ().PointerClicked -= OnBtn_allClick; 
    }
    void OnEnable() {
        mask.GetOrAdd<uEventListener> ().PointerClicked += OnmaskClick;
        Btn_hairOrnament.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_hairOrnamentClick; 
        Btn_hair.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_hairClick; 
        Btn_eye.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_eyeClick; 
        Btn_face.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_faceClick; 
        Btn_faceUp.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_faceUpClick;
        Btn_ear.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_earClick;
        Btn_faceMiddle.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_faceMiddleClick;
        Btn_faceBelow.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_faceBelowClick;
        Btn_all.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_allClick;
        Btn_rahmen.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_rahmenClick; 
        Btn_backpackProps.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_backpackPropsClick; 
        Btn_all2.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_allClick; 
    }
    void OnmaskClick(UnityEngine.EventSystems.PointerEventData obj) { 
        // Hiding the object runs OnDisable, which detaches every listener until the panel is shown
        // again.
        this.gameObject.SetActive (false);
    }
    void OnBtn_hairOrnamentClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.hairOrnament, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_hairClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.hair, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_eyeClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.eye, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_faceClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.face, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_faceUpClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.faceUp, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_earClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.ear, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_faceMiddleClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.faceMiddle, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_faceBelowClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.faceBelow, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_rahmenClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.rahmen, shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_backpackPropsClick(UnityEngine.EventSystems.PointerEventData obj) { 
        // Props are not a CategoryLabel value, so this button calls a separate ShopUI entry point
        // that takes only the mode.
        shopUI.TabPropsButtonClick (shopOrBackpack);
        gameObject.SetActive (false);
    }
    void OnBtn_allClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shopUI.TabButtonClick (CategoryLabel.all, shopOrBackpack);
        gameObject.SetActive (false);
    }
    public void SetData(ShopUI _shopUI, ShopUI.ShopOrBackpack _shopOrBackpack) {
        // Activating first runs OnEnable and hooks the handlers before the fields are assigned.
        // This is harmless because the handlers only read shopUI and shopOrBackpack when a click
        // arrives.
        gameObject.SetActive (true);
        this.shopUI = _shopUI;
        this.shopOrBackpack = _shopOrBackpack;
        if (shopOrBackpack == ShopUI.ShopOrBackpack.backpack) {
            // Backpack mode makes the background 65 units taller (685 against 620) to fit the
            // extra big-button group, and it swaps Btn_all for that group.
            Img_background.sizeDelta = new Vector2 (330, 685);
            Btn_all.SetActive(false);
            Comp_bigButtonGroup.SetActive(true);
        } else {
            Img_background.sizeDelta = new Vector2 (330, 620);
            Btn_all.SetActive(true);
            Comp_bigButtonGroup.SetActive(false);
        }
    }
}
