// The maker's framework: pointer and drag events of one object as C# events.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Relays its GameObject's EventSystem pointer callbacks to C# events. A callback with no
/// subscriber does nothing, and parameter and parameterArray hold whatever data the subscribers
/// read back.
/// </summary>
public class uEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    public delegate void PointerEventHandler(PointerEventData eventData);
    public event PointerEventHandler PointerClicked, PointerDown, PointerUp, PointerEntered, PointerExited;
    public object parameter;
    public object[] parameterArray;

    /// <summary>
    /// Removes every subscriber of all five events at once and returns this. A reused object can
    /// then be rewired in one chain without handlers from its previous use firing as well.
    /// </summary>
    public uEventListener Reset()
    {
        PointerClicked = PointerDown = PointerUp = PointerEntered = PointerExited = null;
        return this;
    }

    public void OnPointerClick(PointerEventData e) { if (PointerClicked != null) PointerClicked(e); }
    public void OnPointerDown(PointerEventData e) { if (PointerDown != null) PointerDown(e); }
    public void OnPointerUp(PointerEventData e) { if (PointerUp != null) PointerUp(e); }
    public void OnPointerEnter(PointerEventData e) { if (PointerEntered != null) PointerEntered(e); }
    public void OnPointerExit(PointerEventData e) { if (PointerExited != null) PointerExited(e); }
}

public class uDragEventListener : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Handlers return bool, but each On* method below ignores the result.
    /// </summary>
    public delegate bool DragEventHandler(PointerEventData eventData);
    public event DragEventHandler BeginDrag, Drag, EndDrag;

    public uDragEventListener Reset()
    {
        BeginDrag = Drag = EndDrag = null;
        return this;
    }

    public void OnBeginDrag(PointerEventData e) { if (BeginDrag != null) BeginDrag(e); }
    public void OnDrag(PointerEventData e) { if (Drag != null) Drag(e); }
    public void OnEndDrag(PointerEventData e) { if (EndDrag != null) EndDrag(e); }
}

// Holding the pointer down fires onLongPress after half a second, then every 0.1 s until it lifts.
public class LongPressOrClickEventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    public UnityEvent onLongPress = new UnityEvent();
    /// <summary>
    /// The realtimeSinceStartup time of the next fire; -1 means the pointer is not held.
    /// </summary>
    float next = -1;

    public void OnPointerDown(PointerEventData e) { next = Time.realtimeSinceStartup + 0.5f; }
    public void OnPointerUp(PointerEventData e) { next = -1; }
    public void OnPointerExit(PointerEventData e) { next = -1; }

    void Update()
    {
        if (next < 0 || Time.realtimeSinceStartup < next) return;
        // The next time is set before the event is invoked, so the event fires at most once per
        // frame. Example: pressed at 10.0 s, it fires at about 10.5, 10.6 and 10.7 s until lifting
        // or leaving sets next back to -1.
        next = Time.realtimeSinceStartup + 0.1f;
        onLongPress.Invoke();
    }
}

namespace PriteNor
{
    // Receives the file path the native photo picker sends to "Main Camera" (SendMessage "PhotoOpened").
    public class HeadPhotoReciver : MonoBehaviour
    {
        /// <summary>
        /// Passes the path to every Messenger&lt;string&gt; listener registered under
        /// "PhotoOpened".
        /// </summary>
        void PhotoOpened(string path) { Messenger<string>.Broadcast("PhotoOpened", path); }
    }
}
