using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list on a grid object: the grid's first child is the row template (kept hidden); each
/// InitListView replaces the rows with one copy of the template per item and lets the caller fill
/// each row.
/// </summary>
public class ListView : MonoBehaviour
{
    private GameObject template;
    private readonly List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        TakeTemplate();
    }

    void TakeTemplate()
    {
        if (template == null && transform.childCount > 0)
        {
            template = transform.GetChild(0).gameObject;
            template.SetActive(false);
        }
    }

    public void InitListView(IList data, Action<GameObject, object> onInitItem)
    {
        foreach (GameObject row in rows)
        {
            Destroy(row);
        }
        rows.Clear();
        TakeTemplate();
        if (template == null)
        {
            Debug.LogError("ListView " + name + " has no row template");
            return;
        }
        for (int i = 0; i < data.Count; i++)
        {
            GameObject row = Instantiate(template, transform);
            row.name = template.name + i;
            row.SetActive(true);
            rows.Add(row);
            onInitItem(row, data[i]);
        }
    }
}
