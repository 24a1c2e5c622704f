using UnityEngine;

/// <summary>
/// The base of the enemies: hurts the player on contact or through its bullets, and dies when
/// stepped on.
/// </summary>
public class EnemyController : MonoBehaviour
{
    public int damage;
    public int bulletDamage;
    public GameObject deathEffectPrefab;

    public void DamagePlayer()
    {
        PlayerHealthController.instance.TakeDamage(damage);
    }

    /// <summary>
    /// Bullet and Sa call this on the enemy they are parented to.
    /// </summary>
    public void BulletDamagePlayer()
    {
        PlayerHealthController.instance.TakeDamage(bulletDamage);
    }

    public void TakeStepOnDamage()
    {
        Instantiate(deathEffectPrefab, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
