using UnityEngine;

/// <summary>
/// Plays the game's sound effects. Every scene holds one; the first that wakes is kept across scene
/// loads as instance, and any later copy destroys itself.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    public AudioSource audioSource;
    public AudioClip clip_BtnClick;
    public AudioClip clip_LevelComplete;
    public AudioClip clip_GameOver;
    public AudioClip clip_PopupSwish;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void Play_BtnClick()
    {
        audioSource.PlayOneShot(clip_BtnClick);
    }

    public void Play_LevelComplete()
    {
        audioSource.PlayOneShot(clip_LevelComplete);
    }

    public void Play_GameOver()
    {
        audioSource.PlayOneShot(clip_GameOver);
    }

    public void Play_PopupSwish()
    {
        audioSource.PlayOneShot(clip_PopupSwish);
    }
}
