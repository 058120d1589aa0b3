using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource audioSource;
    /// <summary>
    /// One clip for each MusicName, in its order.
    /// </summary>
    public AudioClip[] clips;

    void Awake()
    {
        Instance = this;
    }

    public void PlayAudio(MusicName musicName)
    {
        if (!SetManager.Instance.SoundMute)
        {
            audioSource.PlayOneShot(clips[(int) musicName]);
        }
    }
}
