/*
 * Shows a panel of text rows by index and grows the rows on demand from the Comp_item template
 * into grid. Deactive hides the panel and all rows but keeps them for reuse.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class Comp_selectTips : MonoBehaviour
{
    Transform Comp_item;
    Transform grid;
    List<Text> itemList = new List<Text>();


    void Awake()
    {
        Comp_item = transform.Find("Comp_item");
        grid = transform.Find("grid");
    }

    public void SetTips(string content, int index = 0)
    {
        transform.SetActive(true);
        // A call adds at most one row, so index must not exceed the current count. With 2 rows,
        // index 2 adds a third.
        if (index >= itemList.Count)
        {
            GameObject item = StaticFuntion.CreatePrefab(Comp_item.gameObject, grid);
            itemList.Add(item.transform.Find("Lbl_content").GetComponent<Text>());
        }
        itemList[index].transform.parent.SetActive(true);
        itemList[index].text = content;
    }

    public void Deactive()
    {
        // If the panel is already inactive, the rows are left as they are.
        if (!gameObject.activeSelf)
        {
            return;
        }
        gameObject.SetActive(false);
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].transform.parent.SetActive(false);
        }
    }
}
