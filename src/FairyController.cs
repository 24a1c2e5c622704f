/*
 * Fires bullet prefabs at random intervals while the "Pointer" object is within shotdis. The
 * counter advances only in range, so leaving range pauses it rather than resetting it. Each shot
 * is parented to this object, which Bullet uses to find its EnemyController.
 */
using System;
using UnityEngine;

public class FairyController : EnemyController
{

    public EnemyGroundCheck groundCheck;
    public GameObject bullet;
    public float shotdis;
    public float gravity;
    public bool flag;

    public float referenceWaitTime;
    public float randomedWaitTime;
    public float waitTimeCounter ;

    public float dis;

    private GameObject pointer;


    public void RandomizeWaitTime()
    {
        // With referenceWaitTime 2, the next wait falls between 1 and 4 seconds.
        randomedWaitTime = UnityEngine.Random.Range(referenceWaitTime * 0.5f, referenceWaitTime * 2);
    }

    void Start()
    {
        pointer = GameObject.FindGameObjectWithTag("Pointer");
        flag = false;
        waitTimeCounter = 0;
        RandomizeWaitTime(); // Set the initial random wait time
    }

    void Update()
    {
        dis = Vector2.Distance(transform.position, pointer.transform.position);
        if (dis <= shotdis)
        {
            waitTimeCounter += Time.deltaTime;

            if (waitTimeCounter >= randomedWaitTime)
            {
                Instantiate(bullet, transform.position, Quaternion.identity, transform);
                waitTimeCounter = 0;
                RandomizeWaitTime();
            }
        }
    }
}
