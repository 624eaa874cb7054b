/*
 * Settings panel whose two sliders write volumes into AudioManager's static fields. The background
 * volume is also applied at once through SetBGAudio, while the effects volume is only stored. Show
 * opens the panel through ShowChildUI and then copies the stored volumes back into the sliders, so
 * the panel shows the current settings each time it opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSettingUI : UIBase
{
    Slider BGAudioSlider;
    Slider playerAudioSlider;
    Button Button_Close;

    public override void OnAwake()
    {
        BGAudioSlider = transform.Find("BGAudioSlider").GetComponent<Slider>();
        playerAudioSlider = transform.Find("playerAudioSlider").GetComponent<Slider>();
        Button_Close = transform.Find("Image_Glass/Button_Close").GetComponent<Button>();
    }

    protected override void OnAddListener()
    {
        Button_Close.onClick.AddListener(CloseUI);
        BGAudioSlider.onValueChanged.AddListener(OnBGAudioSliderChanged);
        playerAudioSlider.onValueChanged.AddListener(OnPlayerAudioChanged);
    }



    protected override void OnRemoveListener()
    {
        Button_Close.onClick.RemoveListener(CloseUI);
        BGAudioSlider.onValueChanged.RemoveListener(OnBGAudioSliderChanged);
        playerAudioSlider.onValueChanged.RemoveListener(OnPlayerAudioChanged);
    }

    private void OnPlayerAudioChanged(float volume)
    {
        SeteffectMusic(volume);
    }

    private void OnBGAudioSliderChanged(float volume)
    {
        AudioManager.BGaudioVolume = volume;
        Debug.Log("value+++++++++++++++++"+AudioManager.BGaudioVolume);
        AudioManager.SetBGAudio(volume);

    }

    void SeteffectMusic(float volume)
    {
        AudioManager.audioVolume = volume;
    }

    void CloseUI()
    {
        GameObject.Destroy(gameObject);
    }

    private void ShowAudioValue()
    {
        // Setting a Slider's value raises onValueChanged when the value changes, so if the
        // listeners are already attached, this write also runs the handlers and reapplies the
        // background volume.
        BGAudioSlider.value = AudioManager.BGaudioVolume;
        playerAudioSlider.value = AudioManager.audioVolume;
    }

    #region static methods
    internal static void Show()
    {
		GUIManager.Instance.ShowChildUI<GameSettingUI>("GameSettingUI", (GameSettingUI ui) => {ui.ShowAudioValue();});
    }
    #endregion
}
