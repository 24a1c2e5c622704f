using UnityEngine;

public class Gem : MonoBehaviour
{
    private bool isCollected;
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
        // The flag blocks a second sound and count while the animation runs.
        if(other.CompareTag("Player") && !isCollected)
        {
            isCollected = true;
            AudioManager.instance.PlaySoundEffect(AudioManager.SoundEffectName.Pickup_Gem);
            anim.SetBool("isCollected", true);
        }
    }
    /// <summary>
    /// The counter rises only here, once per gem, before the gem is destroyed.
    /// </summary>
    private void onCollectAnimationFinished()
    {
        GemUIController.instance.GemPlusOne();
        Destroy(gameObject);
    }
}
