using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public enum SoundEffectName
    {
        Pickup_Gem,
        Pickup_Health
    }

    public AudioSource audioSource;
    public AudioClip pickupGemClip;
    public AudioClip pickupHealthClip;

    private void Awake()
    {
        // Set in Awake so it exists before any pickup; the last instance awoken wins.
        instance = this;
    }

    public void PlaySoundEffect(SoundEffectName name)
    {
        if (name == SoundEffectName.Pickup_Gem)
        {
            audioSource.PlayOneShot(pickupGemClip);
        }
        else
        {
            audioSource.PlayOneShot(pickupHealthClip);
        }
    }
}
