using UnityEngine;

/// <summary>
/// The background music: one instance, kept across scene loads, playing its own AudioSource.
/// </summary>
public class BGMusicScript : MonoBehaviour
{
    public static BGMusicScript Instance;
    AudioSource music;

    void Awake()
    {
        // A scene loaded again brings its own copy; the first one stays and the copy goes.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        music = GetComponent<AudioSource>();
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>Starts the music unless it is already playing.</summary>
    public void play()
    {
        if (!music.isPlaying)
        {
            music.Play();
        }
    }
}
