/*
 * Fills a container with count cells, calling creator with each cell and its index. Existing
 * children are reused first, more cells are created as needed, and surplus children are hidden.
 * For example, with 3 children and count 5, children 0 to 2 are reused, cell 3 comes from prefab
 * and cell 4 is cloned from cell 3; with count 2, child 2 is hidden.
 */
using System;
using UnityEngine;

public class ListUIHelper
{
    public static void CreateListView(Transform list, Transform prefab, int count, Action<Transform, int> creator, bool isTempChild = true)
    {
        Transform tempChild = null;
        for (int i = 0; i < count; i++)
        {
            Transform cell = null;
            if (i < list.childCount)
            {
                cell = list.GetChild(i);
                cell.gameObject.SetActive(true);
            }
            else
            {
                if (tempChild == null || !isTempChild)
                {
                    cell = UnityEngine.Object.Instantiate(prefab);
                    tempChild = cell;
                }
                else
                {
                    cell = UnityEngine.Object.Instantiate(tempChild);
                    // The clone copies the first new cell as creator left it, so its children that
                    // carry a MonoBehaviour are switched back on.
                    for (int j = 0; j < cell.childCount; j++)
                    {
                        Transform tmp = cell.GetChild(j);
                        if ((UnityEngine.Object)tmp.GetComponent<MonoBehaviour>() != null)
                        {
                            tmp.gameObject.SetActive(true);
                        }
                    }
                }
                cell.gameObject.SetActive(true);
                cell.SetParent(list, false);
            }

            if (cell && creator != null) creator(cell, i);
        }
        for (int i = count; i < list.childCount; i++)
        {
            list.GetChild(i).gameObject.SetActive(false);
        }
    }
}
