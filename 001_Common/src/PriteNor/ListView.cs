// The maker's framework: lists built from a template child, and the scroll widgets around them.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Rows are copies of the first child (kept hidden as the template), one per element, in order.
public class ListView : MonoBehaviour
{
    GameObject template;
    protected List<GameObject> items;
    IList data;
    Action<GameObject, object> onData;
    Action<GameObject, int> onIndex;

    public int lastIndex { get; private set; }

    public void InitListView(IList data, Action<GameObject, object> onData, int startIndex = 0, Action<GameObject, int> onIndex = null, Action onEndDrag = null)
    {
        this.data = data;
        this.onData = onData;
        this.onIndex = onIndex;
        lastIndex = startIndex;
        Show(data == null ? 0 : data.Count);
        RefreshAll();
    }

    public void RefreshAll()
    {
        for (int i = 0; data != null && items != null && i < data.Count && i < items.Count; i++)
        {
            if (onData != null) onData(items[i], data[i]);
            if (onIndex != null) onIndex(items[i], i);
        }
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
    public class UIMultiScroller : ListView, IEndDragHandler
    {
        Action<UIMultiScrollIndex, int> onItem;
        Action onEndDrag;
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

        public void OnEndDrag(PointerEventData eventData) { if (onEndDrag != null) onEndDrag(); }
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

// A scroll view that snaps to one item of its content: CenterChild(i) centres item i and reports it.
public class CustomScrollRect : ScrollRect
{
    public int maxNum;
    public Action<Transform> onCenter;
    Transform items;

    // Called again by screens after they change the content.
    public void Start() { items = content ? content : transform.childCount > 0 ? transform.GetChild(0) : transform; }

    public void CenterChild(int index)
    {
        if (!items) Start();
        int n = maxNum > 0 ? Math.Min(maxNum, items.childCount) : items.childCount;
        if (index < 0 || index >= n) return;
        if (onCenter != null) onCenter(items.GetChild(index));
    }
}
