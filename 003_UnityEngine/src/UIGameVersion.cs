/*
 * Shows the game's version and build number in a text label that survives scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGameVersion : MonoBehaviour
{
    public Text label;

    public UIGameVersion()
    {
    }

    private void Start()
    {
        DontDestroyOnLoad(gameObject);
        // label must be assigned before Start runs.
        label.text = string.Format("Ver.{0} build{1}", GameBundleVersion.version, GameBundleVersion.build);
    }
}
