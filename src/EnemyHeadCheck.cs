/*
 * Reports a "Player" contact to the parent's EnemyController as TakeStepOnDamage. It does so on
 * both trigger and collision enter, so either kind of head collider works.
 */
using UnityEngine;

public class EnemyHeadCheck : MonoBehaviour
{
    private EnemyController enemyController;

    void Start()
    {
        enemyController = gameObject.transform.parent.GetComponent<EnemyController>();
    }

    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            enemyController.TakeStepOnDamage();
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.collider.CompareTag("Player"))
        {
            enemyController.TakeStepOnDamage();
        }
    }

}
