// The maker's framework: lists built from a template child, and the scroll widgets around them.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Rows are copies of the first child (kept hidden as the template), one per element, in order. A row is given
// its index (onIndex) as it scrolls into view: a screen shows Visible rows from startIndex, and a drag that ends
// on the list scrolls to its end.
public class ListView : MonoBehaviour, IEndDragHandler
{
    const int Visible = 8;
    GameObject template;
    protected List<GameObject> items;
    IList data;
    Action<GameObject, object> onData;
    Action<GameObject, int> onIndex;
    protected Action onEndDrag;
    int inView;

    public int lastIndex { get; private set; }

    public void InitListView(IList data, Action<GameObject, object> onData, int startIndex = 0, Action<GameObject, int> onIndex = null, Action onEndDrag = null)
    {
        this.data = data;
        this.onData = onData;
        this.onIndex = onIndex;
        this.onEndDrag = onEndDrag;
        lastIndex = startIndex;
        inView = startIndex + Visible;
        RefreshAll();
    }

    // The rows follow the data: one shown per element (a row filled only by its index once it is in view), the rest hidden.
    public void RefreshAll()
    {
        int count = data == null ? 0 : onData != null ? data.Count : Math.Min(data.Count, inView);
        Show(count);
        for (int i = 0; i < count; i++)
        {
            if (onData != null) onData(items[i], data[i]);
            if (onIndex != null && i < inView) onIndex(items[i], i);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (data != null && inView < data.Count) { inView = data.Count; RefreshAll(); }
        if (onEndDrag != null) onEndDrag();
    }

    protected void Show(int count)
    {
        if (items == null) items = new List<GameObject>();
        if (!template)
        {
            template = (transform.childCount > 0 ? transform.GetChild(0) : transform.Find("item")).gameObject;
            template.SetActive(false);
        }
        while (items.Count < count) items.Add(Instantiate(template, transform));
        for (int i = 0; i < items.Count; i++) items[i].SetActive(i < count);
    }
}

namespace PriteNor
{
    // A list by count: each row gets its index; dragging to the end asks for more.
    public class UIMultiScroller : ListView
    {
        Action<UIMultiScrollIndex, int> onItem;
        int count;

        public void InitListView(int count, Action<UIMultiScrollIndex, int> onItem, Action onEndDrag = null)
        {
            this.onItem = onItem;
            this.onEndDrag = onEndDrag;
            this.count = 0;
            AddItemList(count);
        }

        public void AddItemList(int more)
        {
            int from = count;
            Show(count += more);
            for (int i = from; i < count; i++) onItem(items[i].GetOrAdd<UIMultiScrollIndex>(), i);
        }
    }

    public class UIMultiScrollIndex : MonoBehaviour { }

    // Pull-to-refresh: a drag that ends raises endDragEvent; the spinner finishes at once here.
    public class DragTop : MonoBehaviour, IEndDragHandler
    {
        public event Action endDragEvent;
        public int size;
        public void OnEndDrag(PointerEventData eventData) { if (endDragEvent != null) endDragEvent(); }
        public void OnRotateEnd(Action done) { if (done != null) done(); }
    }
}

// A scroll view that snaps to one item of its content: CenterChild(i) centres item i, and once it has settled,
// in a later frame, reports it through onCenter; a drag that ends on an item centres that item.
public class CustomScrollRect : ScrollRect, IEndDragHandler
{
    public int maxNum;
    public Action<Transform> onCenter;
    Transform items;
    int settling = -1;
    float since;

    // Called again by screens after they change the content.
    public void Start() { items = content ? content : transform.childCount > 0 ? transform.GetChild(0) : transform; }

    public void CenterChild(int index)
    {
        if (!items) Start();
        int n = maxNum > 0 ? Math.Min(maxNum, items.childCount) : items.childCount;
        if (index < 0 || index >= n) return;
        settling = index;
        since = Time.time;
    }

    void Update()
    {
        if (settling < 0 || Time.time <= since) return;
        int index = settling;
        settling = -1;
        if (onCenter != null && index < items.childCount) onCenter(items.GetChild(index));
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!items) Start();
        for (var t = eventData.pointerEnter ? eventData.pointerEnter.transform : null; t; t = t.parent)
            if (t.parent == items) { CenterChild(t.GetSiblingIndex()); return; }
    }
}
