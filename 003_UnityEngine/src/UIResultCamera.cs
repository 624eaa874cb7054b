/*
 * A singleton accessor that reuses the cached instance or one found in the scene, and instantiates
 * the HHMJ/UIResultCamera prefab only when neither exists. ShowModel and HideModel toggle its
 * GameObject.
 */
using UnityEngine;

public class UIResultCamera : MonoSingleton<UIResultCamera>
{
    public static UIResultCamera Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = FindObjectOfType<UIResultCamera>();
            }
            if (m_instance == null)
            {
                GameObject go = Instantiate(ResourceMgr.Load<GameObject>("HHMJ/UIResultCamera"));
                m_instance = go.GetComponent<UIResultCamera>();
            }
            return m_instance;
        }
    }

    public void ShowModel()
    {
        gameObject.SetActive(true);
    }

    public void HideModel()
    {
        gameObject.SetActive(false);
    }
}
