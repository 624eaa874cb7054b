using UnityEngine;

/// <summary>
/// Game sound: the table's background music object and one-shot sound effects. Volumes run from
/// 0 to 1 and last for the session.
/// </summary>
public class AudioManager
{
    private static AudioManager instance;

    /// <summary>
    /// Volume of the background music, set from the settings slider.
    /// </summary>
    public static float BGaudioVolume = 1f;

    /// <summary>
    /// Volume of the sound effects played by PlayObj.
    /// </summary>
    public static float audioVolume = 1f;

    /// <summary>
    /// The object holding the background music's AudioSource.
    /// </summary>
    public static Transform Bg_audio;

    public static AudioManager GetIntance()
    {
        if (instance == null)
        {
            instance = new AudioManager();
        }
        return instance;
    }

    /// <summary>
    /// Sets the playing volume of the background music; 0 mutes it while voice chat is on.
    /// </summary>
    public static void SetBGAudio(float volume)
    {
        if (Bg_audio == null) return;
        AudioSource source = Bg_audio.GetComponent<AudioSource>();
        if (source != null)
        {
            source.volume = volume;
        }
    }

    /// <summary>
    /// Plays the clip once on a new object at audioVolume. The object removes itself when the clip
    /// ends; destroying it earlier cuts the sound.
    /// </summary>
    public GameObject PlayObj(AudioClip clip)
    {
        GameObject obj = new GameObject("audio");
        AudioSource source = obj.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = audioVolume;
        source.Play();
        Object.Destroy(obj, clip != null ? clip.length : 0f);
        return obj;
    }
}
