using cn.sharesdk.unity3d;
using UnityEngine;

/// <summary>
/// Holds the ShareSDK component on a persistent object; created on first use.
/// </summary>
public class SDKPlatformManager : MonoBehaviour
{
    private static SDKPlatformManager instance;

    public static SDKPlatformManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("SDKPlatformManager");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<SDKPlatformManager>();
            }
            return instance;
        }
    }

    public ShareSDK ShareSdk;

    void Awake()
    {
        ShareSdk = gameObject.AddComponent<ShareSDK>();
    }
}
