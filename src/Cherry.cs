using UnityEngine;

public class Cherry : MonoBehaviour
{
    private bool isCollected;
    public int healAmount;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // isCollected stops repeat pickups while the collect animation still plays.
        if (other.CompareTag("Player") && !isCollected)
        {
            isCollected = true;
            AudioManager.instance.PlaySoundEffect(AudioManager.SoundEffectName.Pickup_Health);
            anim.SetBool("isCollected", true);
        }
    }
    /// <summary>
    /// Healing waits until here, so the cherry heals once and is destroyed after.
    /// </summary>
    private void onCollectAnimationFinished()
    {
        PlayerHealthController.instance.Heal(healAmount);
        Destroy(gameObject);
    }
}
