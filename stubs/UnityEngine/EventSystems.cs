// Stands in for the Unity engine: the event system, pointer data and handler dispatch.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => enabled && gameObject.activeInHierarchy;
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        internal GameObject selected;
        void OnEnable() => current = this;
        void OnDisable() { if (current == this) current = null; }
    }

    /// <summary>
    /// These modules are empty here, unlike Unity's, which read input each frame and send pointer
    /// events, so nothing raises events on its own.
    /// </summary>
    public class StandaloneInputModule : UIBehaviour { }
    public class TouchInputModule : UIBehaviour { }

    /// <summary>
    /// This struct has no fields here, unlike Unity's, which carries the hit object, distance and
    /// position.
    /// </summary>
    public struct RaycastResult { }

    public class BaseEventData
    {
        /// <summary>
        /// The event system argument is dropped, so selectedObject is a plain property here,
        /// whereas in Unity it reads and sets the event system's current selection.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
        public GameObject selectedObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public InputButton button { get; set; }
        public int clickCount { get; set; }
        public float clickTime { get; set; }
        public Vector2 delta { get; set; }
        public bool dragging { get; set; }
        public bool eligibleForClick { get; set; }
        public List<GameObject> hovered { get; set; } = new List<GameObject>();
        public RaycastResult pointerCurrentRaycast { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject pointerEnter { get; set; }
        public int pointerId { get; set; }
        public GameObject pointerPress { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public GameObject rawPointerPress { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool useDragThreshold { get; set; } = true;
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, e) => h.OnPointerClick((PointerEventData)e);
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, e) => h.OnPointerDown((PointerEventData)e);
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, e) => h.OnPointerUp((PointerEventData)e);
        public static EventFunction<IPointerEnterHandler> pointerEnterHandler => (h, e) => h.OnPointerEnter((PointerEventData)e);
        public static EventFunction<IPointerExitHandler> pointerExitHandler => (h, e) => h.OnPointerExit((PointerEventData)e);
        public static EventFunction<IBeginDragHandler> beginDragHandler => (h, e) => h.OnBeginDrag((PointerEventData)e);
        public static EventFunction<IDragHandler> dragHandler => (h, e) => h.OnDrag((PointerEventData)e);
        public static EventFunction<IEndDragHandler> endDragHandler => (h, e) => h.OnEndDrag((PointerEventData)e);

        static bool Handles<T>(Component c) => c is T && !c.destroyed && (!(c is Behaviour b) || b.enabled) && c.gameObject.activeInHierarchy;

        // Calls the function on every component of the object that implements T; true if any did.
        internal static bool Run<T>(GameObject target, BaseEventData data, EventFunction<T> f)
        {
            if (target == null) return false;
            bool any = false;
            foreach (var c in target.comps.ToArray())
            {
                if (!Handles<T>(c)) continue;
                any = true;
                try { f((T)(object)c, data); } catch (Exception e) { Debug.LogException(e); }
            }
            return any;
        }

        internal static GameObject Handler<T>(GameObject root)
        {
            for (var t = root == null ? null : root.transform; t != null; t = t.up)
                foreach (var c in t.go.comps) if (Handles<T>(c)) return t.go;
            return null;
        }

        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            var g = Handler<T>(root);
            Run(g, eventData, callbackFunction);
            return g;
        }
    }
}
