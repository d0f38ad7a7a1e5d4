using UnityEngine;

/// <summary>
/// The game's sound effects, played through this object's AudioSource; muted when "Sound" is off.
/// </summary>
public class SoundBase : MonoBehaviour
{
    public static SoundBase Instance;
    public AudioClip click;
    public AudioClip click01;
    public AudioClip[] swish;
    public AudioClip hit;
    public AudioClip Close;
    public AudioClip gameOver;
    public AudioClip coins;
    public AudioClip DailyRewardSpin;
    public AudioClip kreakWheel;
    public AudioClip Whoosh;
    public AudioClip Perfect;
    public AudioClip aplauds;

    void Awake()
    {
        Instance = this;
        GetComponent<AudioSource>().volume = PlayerPrefs.GetInt("Sound") == 0 ? 0f : 1f;
    }
}
