using UnityEngine;

public class Sa : MonoBehaviour
{
    private Transform target;
    public bool act;
    public GameObject deathEffectPrefab;


    public Vector3 direction;
    public float speed;

    private EnemyController enemyController; 

    /// <summary>
    /// The orb stays still after spawning until uukController calls Act.
    /// </summary>
    void Start()
    {
        act = false;
    }

    private void Awake()
    {
        // The target is found in Awake so it is set before any Act call, and the EnemyController
        // of the boss the orb spawns under so that an orb still on the ring can hurt the player.
        target = GameObject.FindGameObjectWithTag("Pointer").transform;
        enemyController = GetComponentInParent<EnemyController>();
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

        if (collision.tag == "Player")
        {
            enemyController.BulletDamagePlayer();

            Instantiate(deathEffectPrefab, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// The direction is fixed at release, so the orb heads to where the Pointer was at that moment.
    /// </summary>
    public void Act()
    {
        // 计算方向向量并规范化为单位向量，使射线长度为1
        direction = (target.position - new Vector3(transform.position.x, transform.position.y)).normalized;
        act = true;
    }
    /// <summary>
    /// Reads the EnemyController from the current parent, and uukController calls this after
    /// reparenting the orb to itself.
    /// </summary>
    public void slp()
    {
        enemyController = gameObject.transform.parent.GetComponent<EnemyController>();
    }
}
