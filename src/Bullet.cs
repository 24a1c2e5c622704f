/*
 * Flies in a straight line toward where the "Pointer" object stood when Act ran, at speed units
 * per second. It stops only on a "Ground" or "Player" trigger. Hitting the player asks the
 * parent's EnemyController to apply bullet damage. Either hit spawns deathEffectPrefab here and
 * destroys the bullet.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private Transform target;
    public bool act;
    public GameObject deathEffectPrefab;


    public Vector3 direction;
    public float speed;

    private EnemyController enemyController;

    void Start()
    {
        Act();
        // Needs the bullet to be spawned as a child of an object with an EnemyController, as
        // FairyController does.
        enemyController = gameObject.transform.parent.GetComponent<EnemyController>();
    }

    /// <summary>
    /// Awake runs before Start, so target is set before Start calls Act.
    /// </summary>
    private void Awake()
    {
        target = GameObject.FindGameObjectWithTag("Pointer").transform;
    }

    void Update()
    {
        if (act)
        {
            transform.position += direction * speed * Time.deltaTime;
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Ground")
        {
            Instantiate(deathEffectPrefab, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if (collision.tag == "Player")
        {
            enemyController.BulletDamagePlayer();

            Instantiate(deathEffectPrefab, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

    public void Act()
    {
        // 计算方向向量并规范化为单位向量，使射线长度为1
        direction = (target.position - new Vector3(transform.position.x, transform.position.y)).normalized;
        act = true;
    }
    
    public void slp()
    {
        act = false;
    }
}
