/*
 * Boots the client by loading configuration and asset tables in a fixed chain of coroutines, then
 * hands over to Bootstrap.StartGame. The local GameConfig.txt from StreamingAssets is read first,
 * then the APK resource table, then the remote GameConfig.txt, whose entry for the current version
 * (or its "pending" entry when the version is pending) overrides local settings, and finally the
 * remote resource list. Each step starts the next only after it succeeds. On failure it logs the
 * error and passes GameError a retry callback for that step; the first step passes Quit instead.
 */
using Network.Message;
using System;
using System.Collections;
using Network;
using Tortaza;
using SimpleJSON;
using UnityEngine;

public class Launcher : MonoBehaviour
{
    private string gameConfigUrl = "/GameConfig.txt";

    void Awake()
    {
        // Keeps the device awake and caps the frame rate at 60 for the whole session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 60;

    }
    void Start()
    {
        this.StartCoroutine(LoadingGameConfig());
    }

    IEnumerator LoadingGameConfig()
    {
        Uri configUri = new Uri(Application.streamingAssetsPath + gameConfigUrl);

        WWW request = new WWW(configUri.AbsoluteUri);
        yield return request;

        if (!String.IsNullOrEmpty(request.error))
        {
            Debug.LogError(String.Format("loading error {0}...{1}", request.error, request.url));
            GameError.OnGameError(Quit, L10N.Localize("内部资源解析出错，请尝试重新安装."));
            yield break;
        }

        // WebAssetManager.ResourceBaseUrl is read from GameConfig on the next line, so Init has to
        // run first.
        GameConfig.Init(request.text);

		WebAssetManager.ResourceBaseUrl = GameConfig.PlatformResURL;

        configUri = new Uri(AssetTable.APKResourceListUrl());

        request = new WWW(configUri.AbsoluteUri);
        yield return request;

        if (!String.IsNullOrEmpty(request.error))
        {
            Debug.LogError(String.Format("loading error {0}...{1}", request.error, request.url));
            // A failed APK table download is not retried itself: the callback resumes at the
            // remote config step.
            GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("内部资源解析出错，点击继续."));
            yield break;
        }

        AssetTable.LoadAPKTable(request.text);

        LoadRemoteGameConfig();
    }

    void LoadRemoteGameConfig()
    {
        this.StartCoroutine(loadingRemoteConfig());
    }
    IEnumerator loadingRemoteConfig()
    {
        Uri configUri = new Uri(GameConfig.resourceUrl + gameConfigUrl);
        
        Debug.Log(configUri + "");

        WWW request = new WWW(configUri.AbsoluteUri);
        // Manual timeout: elapsed sums frame times and the download is abandoned once it passes 10
        // seconds, about 600 frames at 60 fps.
        float elapsed = 0;
        while (!request.isDone)
        {
            yield return null;
            elapsed += Time.deltaTime;
            if (elapsed > 10)
            {
                Debug.LogError(string.Format("loading {0} , time out..", request.url));
                GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("资源加载出错，请新检查网络连接."));
                yield break;
            }
        }
        yield return request;

        if (!String.IsNullOrEmpty(request.error))
        {
            Debug.LogError(String.Format("loading error {0}...{1}", request.error, request.url));
            GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("资源加载出错，请新检查网络连接."));
            yield break;
        }
        try
        {
            JSONClass remoteConfigs = JSON.Parse(request.text).AsObject;
            if (remoteConfigs != null)
            {
                // Remote config is keyed by version; when there is no entry for this version, or
                // the text is not a JSON object, local settings stay and loading still continues.
                JSONNode node = remoteConfigs[GameConfig.version];
                if (node != null)
                {
                    GameConfig.Init(node);
                    // A pending version needs a "pending" entry, applied on top of the version
                    // entry; without it loading stops with a retry prompt.
                    if (GameConfig.IsPending)
                    {
                        node = remoteConfigs["pending"];
                        if (node != null)
                        {
                            GameConfig.Init(node);
                        }
                        else
                        {
                            GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("资源加载出错，请新检查网络连接."));
                            UnityEngine.Debug.Log("版本:" + GameConfig.version + "是审核版本 但是远程服务器没有配置 pending项");
                            yield break;
                        }

                    }
                    // Both asset loaders are pointed at the platform URL from the merged config.
                    WebAssetManager.ResourceBaseUrl = GameConfig.PlatformResURL;
                    AssetBundleManager.PlatformResURL = GameConfig.PlatformResURL;
                }
            }

        }
        catch (Exception e)
        {
            // Parse or Init exceptions end here and offer a retry of the remote config step.
            Debug.LogException(e);
            GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("资源加载出错，请新检查网络连接."));
            yield break;
        }
        LoadRemoteResourceList();
    }


    void LoadRemoteResourceList()
    {
        Debug.Log("<color=red>开始下载远程资源列表 [ver." + GameConfig.version + "] url:" + GameConfig.ResourceListURL + "</color>");
        this.StartCoroutine(LoadingRemoteResourceList());
    }


    IEnumerator LoadingRemoteResourceList()
    {
        Uri resourceListUri = new Uri(GameConfig.ResourceListURL);

        WWW request = new WWW(resourceListUri.AbsoluteUri);

        float elapsed = 0;
        while (!request.isDone)
        {
            yield return null;
            elapsed += Time.deltaTime;
            if (elapsed > 10)
            {
                Debug.LogError(string.Format("loading {0} , time out..", request.url));
                GameError.OnGameError(LoadRemoteResourceList, L10N.Localize("资源加载出错，请新检查网络连接."));
                yield break;
            }
        }
        yield return request;

        if (String.IsNullOrEmpty(request.error))
        {
            AssetTable.LoadTable(request.text);
        }
        else
        {
            Debug.LogError(request.url + request.error);

            GameError.OnGameError(LoadRemoteResourceList, L10N.Localize("资源加载出错，请新检查网络连接."));
            yield break;
        }

        LoadGameLib();
    }
    private void LoadGameLib()
    {
        Bootstrap.StartGame();
    }


    public static void Quit()
    {
        Application.Quit();
    }

}
