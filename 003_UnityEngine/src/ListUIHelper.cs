using System;
using UnityEngine;

/// <summary>
/// Builds a list in a container from one of its children used as the row template.
/// </summary>
public static class ListUIHelper
{
    public static void CreateListView(Transform container, Transform prefabItem, int count, Action<Transform, int> onItem)
    {
        prefabItem.SetActive(false);
        for (int i = 0; i < count; i++)
        {
            Transform item = GameObject.Instantiate(prefabItem.gameObject, container).transform;
            item.name = prefabItem.name + i;
            item.SetActive(true);
            onItem(item, i);
        }
    }
}
