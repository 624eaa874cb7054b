/*
 * Handles scene transitions. Each public entry point sets the shared static loading flag, then
 * calls LoadingScene. LoadingScene shows a loading indicator, opens the LoadingProgress UI and has
 * it load the named scene; when the load completes, all UI is closed and the per-scene finish
 * callback runs. The finish callbacks open the scene's main UI and, only in that UI's show
 * callback, clear the flag and set screen orientation. So isLoading stays true from the start of
 * the load until the new scene's UI has finished showing.
 */
using Network.Message;
using UnityEngine;
using UnityEngine.SceneManagement;
public class GameSceneManager {
    private static bool _isLoading;
    public static bool isLoading { get{ return _isLoading; } }

    public delegate void LoadCallback(bool succeed);

    public static void BeginLoadScene(string sceneName, LoadCallback callback){
        _isLoading = true;
        LoadingScene(sceneName, callback);
    }

    public static void EnterMJMainBase() {
        _isLoading = true;
        LoadingScene("MahjongScene", EnterMJSceneFinshed);
    }

    static void EnterMJSceneFinshed(bool status) {
        var sceneManager = GameObject.Find("MahjongMainSence").GetOrAdd<MJMainSceneManager> ();
        MJMainSceneManager.Instance.OnEnterSence();
        MahjongGameSceneUI.Show(() =>
		{
			_isLoading = false;
            Screen.orientation = ScreenOrientation.LandscapeLeft;
			GUIManager.Instance.orientationScreen (false);
		    PlayActionQueueManager.Instance.Play();
		});
    }

    public static void EnterGameHallScence() {
        _isLoading = true;
        LoadingScene("gamehall", EnterGameHallFinshed);
    }


    static void EnterGameHallFinshed(bool succeed) {
        // IsPending chooses between MainPanelUI in landscape and MainPageGroupUI in portrait. In
        // both branches the flag clears only after that UI has shown.
        if (GameConfig.IsPending) {
            MainPanelUI.Show(() =>
            {

                _isLoading = false;
                Screen.orientation = ScreenOrientation.LandscapeLeft;
            });

        }
        else
        {
          MainPageGroupUI.Show(() =>
              {

                  _isLoading = false;
                  Screen.orientation = ScreenOrientation.Portrait;
                  GUIManager.Instance.orientationScreen(true);
              });
        }

    }


    static void LoadingScene(string levelName, LoadCallback onFinish) {
        LoadingIndicator.Show();

        GUIManager.Instance.LoadUI<LoadingProgress>("LoadingProgress", (ui)=>
        {
            ui.LoadScene(levelName, (stauts) =>
            {
                // CloseAllUI runs before onFinish, so the finish callback opens its UI after every
                // open UI has been closed.
                GUIManager.Instance.CloseAllUI();
                onFinish(stauts);
            });
            
            // The indicator is hidden as soon as LoadScene has been called, without waiting for
            // its completion callback.
            LoadingIndicator.Hide(true);
        });
    }

    static void LoadSceneAddtive(string levelName) {
        SceneManager.LoadScene(levelName, LoadSceneMode.Additive);
    }
}
