/*
 * Keeps per-scene tables of mahjong tile GameObjects behind a lazily created singleton. Init fills
 * keys 0 to 3 of discardDic, regionList and regionPointList with empty lists and of
 * hupaiPointNumDic with zeros, and creates an empty name-keyed table of known tile objects. The
 * name-keyed methods add and remove objects without duplicates, derive a remaining count out of
 * four, and switch the highlight on and off through each object's MahjongShaderManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class SenceObjectManager
{
    public Dictionary<string, List<GameObject>> SenceKnownCardObjDic;
    public Dictionary<int, List<GameObject>> discardDic;
    public Dictionary<int, int> hupaiPointNumDic;
    public Dictionary<int, List<GameObject>> regionList;
    public Dictionary<int, List<Vector3>> regionPointList;
    private static SenceObjectManager instance = null;
    public SenceObjectManager()
    {
        Init();
    }

    public static SenceObjectManager Instance
    {
        get
        {
            if (instance == null)
                instance = new SenceObjectManager();
            return instance;
        }
    }
    /// <summary>
    /// Dropping the reference makes the next Instance access build a fresh object, whose
    /// constructor calls Init and so starts from empty tables.
    /// </summary>
    public static void ResetInstance()
    {
        instance = null;
    }
    public void Init()
    {
        SenceKnownCardObjDic = new Dictionary<string, List<GameObject>>();
        discardDic = new Dictionary<int, List<GameObject>>();
        for (int i = 0; i < 4; ++i)
        {
            discardDic[i] = new List<GameObject>();
        }
        hupaiPointNumDic = new Dictionary<int, int>();
        for (int i = 0; i < 4; ++i)
        {
            hupaiPointNumDic[i] = 0;
        }
        regionList = new Dictionary<int, List<GameObject>>();
        for (int i = 0; i < 4; ++i)
        {
            regionList[i] = new List<GameObject>();
        }
        regionPointList = new Dictionary<int, List<Vector3>>();
        for (int i = 0; i < 4; ++i)
        {
            regionPointList[i] = new List<Vector3>();
        }

    }

    /// <summary>
    /// Creates the list for a new name on first use, and adds the same GameObject at most once per
    /// name.
    /// </summary>
    public void AddSenceCardObjByStr(string name, GameObject go)
    {
        if (!SenceKnownCardObjDic.ContainsKey(name))
        {
            SenceKnownCardObjDic[name] = new List<GameObject>();
        }
        List<GameObject> gos = SenceKnownCardObjDic[name];
        if (!gos.Exists(value => value == go))
        {
            SenceKnownCardObjDic[name].Add(go);
        }
    }

    /// <summary>
    /// Only removes the object from the name's list; the GameObject itself is not destroyed here.
    /// Unknown names and absent objects are ignored.
    /// </summary>
    public void DestroySenceCardObjByStr(string name, GameObject go)
    {
        List<GameObject> gos;
        if (!SenceKnownCardObjDic.TryGetValue(name, out gos))
        {
            return;
        }
        if (gos != null && gos.Exists(value => value == go))
        {
            SenceKnownCardObjDic[name].Remove(go);
        }
    }

    /// <summary>
    /// Assumes four copies of each tile name: 3 tracked objects give 1, an unknown name gives 4,
    /// and more than four tracked objects give a negative number.
    /// </summary>
    public int GetSurplusCardNum(string name)
    {
        List<GameObject> gos;
        if (SenceKnownCardObjDic.TryGetValue(name, out gos))
        {
            return (4 - gos.Count);
        }
        return 4;
    }

    /// <summary>
    /// Every object listed under the name must carry a MahjongShaderManager, or GetComponent
    /// returns null and the call throws; RecoverChangeCardColor has the same requirement.
    /// </summary>
    internal void ChangeAnalogyCardColor(string name)
    {
        List<GameObject> gosList;
        if (!SenceKnownCardObjDic.TryGetValue(name, out gosList))
        {
            return;
        }
        foreach (GameObject go in gosList)
        {
            go.transform.GetComponent<MahjongShaderManager>().SetSelectColor();
        }
    }

    internal void RecoverChangeCardColor(string name)
    {
        List<GameObject> gosList;
        if (!SenceKnownCardObjDic.TryGetValue(name, out gosList))
        {
            return;
        }
        foreach (GameObject go in gosList)
        {
            go.transform.GetComponent<MahjongShaderManager>().RecoverMaterial();
        }
    }
}
