/*
 * Checks the client version against the server's config when the game starts. The coroutine reads
 * "version" and "force" from the JSON and passes them to VersionUtil.Check. A match runs the
 * stored enterGame action, either update status opens the UpdateVersion panel, and an invalid
 * version shows a message box. Calling checkResUpdate first is what stores the action;
 * startCheckResUpdate alone reuses the action stored before.
 */
using System.Collections;
using UnityEngine;
using SimpleJSON;


public class VersionCheck : MonoBehaviour
{
    
    /// <summary>
    /// action to be invoked
    /// </summary>
    System.Action enterGame;

    /// <summary>
    /// check resource update
    /// get configure file from server, if need update download new version resource
    /// </summary>
    public void checkResUpdate(System.Action _enterGame)
    {
        Debug.Log("版本检测");
        enterGame = _enterGame;
        startCheckResUpdate();
    }

    /// <summary>
    /// check resource update
    /// get configure file from server, if need update download new version resource
    /// </summary>
    public void startCheckResUpdate()
    {
        StartCoroutine(doCheckResUpdate());
    }

    IEnumerator doCheckResUpdate()
    {
        // The time query string keeps each request from hitting a cached copy.
        using (WWW update = new WWW(RequestServerInfo.SERVER_UPDATE_URL + "?t=" + System.DateTime.Now))
        {
            yield return update;
            if (update.isDone && string.IsNullOrEmpty(update.error))
            {
                try
                {
                    var responseText = update.text;
                    Debug.Log("资源配置文件：" + responseText);
                    // The cast means a response that is not a JSON object throws and ends up in
                    // the catch below.
                    var jsonData = (JSONClass)JSON.Parse(responseText);
                    var version = CommonUtility.getVersion();
                    var lastVersion = jsonData["version"];
                    var force = jsonData["force"].AsBool;
                    var result = VersionUtil.Check(version, lastVersion, force);
                    switch (result)
                    {
                        case VersionUtil.Status.Match:
                            TryEnterMenuMode();
                            break;
                        // Covers NeedUpdate and NeedForceUpdate, passing whether the update is
                        // forced on to the panel.
                        default:
                            OpenUpdatePanel(result == VersionUtil.Status.NeedForceUpdate);
                            break;
                        case VersionUtil.Status.Invalid:
                            MessageBox.MsgBox("Version invalid!");
                            break;
                    }
                }
                catch (System.Exception e)
                {
                    // 为了应对就服务器返回空字符串的情形
                    Application.Quit();
                }
            }
            else
            {
                Debug.Log("失败:" + update.error);
                // 为了应对没网络的情形
                Application.Quit();
            }
        }
    }

    void TryEnterMenuMode()
    {
        enterGame();
    }

    private void OpenUpdatePanel(bool force)
    {
        GUIManager.Instance.LoadUI<UpdateVersion>("UpdateVersion", (ui) =>
        {
            // The setter also hides the skip button when the update is forced.
            ui.isForceUpdate = force;
        });
    }
}
