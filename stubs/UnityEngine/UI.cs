// Stands in for the Unity engine: the UI components, keeping what the game sets and firing their events.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum CanvasUpdate { Prelayout = 0, Layout = 1 }

    public interface ILayoutElement { float preferredHeight { get; } }

    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1);
        public Material material { get; set; }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => transform as RectTransform;
        /// <summary>
        /// Sets color's alpha at once and ignores duration and ignoreTimeScale. Unity instead fades
        /// the canvas renderer's alpha over the duration and leaves color unchanged.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { var c = color; c.a = alpha; color = c; }
        public void SetNativeSize() { }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
        public bool preserveAspect { get; set; }
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    public class Text : Graphic, ILayoutElement
    {
        string value = "";
        public string text { get => value; set => this.value = value ?? ""; }
        public Font font { get; set; }
        public float pixelsPerUnit => 1;
        /// <summary>
        /// This is a fixed 30 for each line counted by '\n'. Unity measures the text with its font,
        /// size and wrapping.
        /// </summary>
        public float preferredHeight => 30 * (value.Split('\n').Length);
    }

    public class Selectable : UIBehaviour
    {
        public void Select() { if (EventSystem.current != null) EventSystem.current.selected = gameObject; }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        ButtonClickedEvent click = new ButtonClickedEvent();
        public ButtonClickedEvent onClick => click;
        public void OnPointerClick(PointerEventData eventData)
        {
            // Only IsActive is checked here. Unity also needs the button to be interactable before
            // it invokes onClick.
            if (eventData.button == PointerEventData.InputButton.Left && IsActive()) click.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }
        ToggleEvent changed = new ToggleEvent();
        bool on;
        public ToggleEvent onValueChanged => changed;
        public bool isOn
        {
            get => on;
            set { if (on == value) return; on = value; changed.Invoke(value); }
        }
        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive()) isOn = !isOn;
        }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }
        SubmitEvent endEdit = new SubmitEvent();
        OnChangeEvent changed = new OnChangeEvent();
        string value = "";
        public SubmitEvent onEndEdit => endEdit;
        public OnChangeEvent onValueChanged => changed;
        public TouchScreenKeyboardType keyboardType { get; set; }
        public string text
        {
            get => value;
            set { value ??= ""; if (this.value == value) return; this.value = value; changed.Invoke(value); }
        }
        public void Rebuild(CanvasUpdate update) { }
    }

    public class Slider : Selectable
    {
        float v;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value { get => v; set => v = Mathf.Clamp(value, minValue, maxValue); }
    }

    public class Scrollbar : Selectable
    {
        public float value { get; set; }
    }

    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        ScrollRectEvent changed = new ScrollRectEvent();
        float h, v;
        public RectTransform content { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public ScrollRectEvent onValueChanged => changed;
        /// <summary>
        /// The positions are only stored here, and a change fires onValueChanged. Unity derives
        /// them from the content and viewport bounds and moves the content when one is set.
        /// </summary>
        public float horizontalNormalizedPosition { get => h; set { if (h == value) return; h = value; changed.Invoke(new Vector2(h, v)); } }
        public float verticalNormalizedPosition { get => v; set { if (v == value) return; v = value; changed.Invoke(new Vector2(h, v)); } }
    }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0 }
        public Vector2 referenceResolution { get; set; }
        public ScreenMatchMode screenMatchMode { get; set; }
        public ScaleMode uiScaleMode { get; set; }
    }

    public class GraphicRaycaster : UIBehaviour { }
    public class LayoutGroup : UIBehaviour { }
    public class GridLayoutGroup : LayoutGroup { public enum Axis { Horizontal = 0, Vertical = 1 } }
    public class HorizontalOrVerticalLayoutGroup : LayoutGroup { public float spacing { get; set; } }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class LayoutElement : UIBehaviour, ILayoutElement { public float preferredHeight { get; set; } = -1; }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class VertexHelper
    {
        readonly List<UIVertex> verts = new List<UIVertex>();
        public int currentVertCount => verts.Count;
        public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = verts[i];
        public void SetUIVertex(UIVertex vertex, int i) => verts[i] = vertex;
    }
}
