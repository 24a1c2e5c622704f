/*
 * Sends a "Player"-tagged trigger contact to the parent object's EnemyController as DamagePlayer.
 * The parent is looked up once, in Start.
 */
using UnityEngine;

public class EnemyBodyCheck : MonoBehaviour
{

    private EnemyController enemyController;

    void Start()
    {
        enemyController = gameObject.transform.parent.GetComponent<EnemyController>();
        Debug.Log(enemyController);
    }

    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            enemyController.DamagePlayer();
        }
    }

}
