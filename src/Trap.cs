/*
 * Spawns inst at this position when the player enters the trigger, then destroys this component so
 * the trap fires only once.
 */
using UnityEngine;

public class Trap : MonoBehaviour
{
    public GameObject inst;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            Instantiate(inst, transform.position, Quaternion.identity);
            Destroy(this);
        }
    }
}
