/*
 * Once std sets isActive, counts down from 60 and launches five waves of Sa orbs, one in each of
 * the bands 57–50, 47–40, 37–30, 27–20 and 17–10. kais starts a coroutine that spawns a ring of
 * orbs, spins it, then releases each orb toward the pointer. When the timer reaches zero, the
 * countdown stops and ed is shown.
 */
using UnityEngine;
using System.Collections;

public class uukController : EnemyController
{
    public bool isActive; // 激活状态
    /// <summary>
    /// The countdown runs down from 60, as the bands below read it, and is reset to 60 when it
    /// reaches zero.
    /// </summary>
    public float timer = 60f; // 统一的计时器
    /// <summary>
    /// True when the next wave may start. kais clears it and each two-second reset band sets it
    /// again.
    /// </summary>
    public bool flag;

    public GameObject prefabA; // 预制体A
    public float radius; // 圆的半径
    public int numberOfPrefabs; // 预制体数量
    public float rotationSpeed; // 旋转速度

    public float sec;

    private GameObject[] spawnedPrefabs;
    private GameObject rotationParent; // 旋转圆心的父物体
    private bool isRotating ; // 控制旋转状态
    public GameObject ed;

    void Start()
    {
        flag = true;
        ed.SetActive(false);
    }

    public void std ()
    {
        isActive = true;
    }

    void Update()
    {
        // Spins only the latest rotationParent.
        if (isRotating)
        {
            rotationParent.transform.Rotate(Vector3.forward, rotationSpeed * Time.deltaTime);
        }

        if (isActive)
        {
            timer -= Time.deltaTime;
            

            // Because kais clears flag, a band launches only one wave. The 49–47 band then sets
            // flag back and stops spinning, ready for the 47–40 wave.
            if (timer <= 57f && timer > 50f && flag)
            {
                kais();
            }
            else if (timer <= 49f && timer > 47f && !flag)
            {
                flag = true;
                isRotating = false;
            }
            else if (timer <= 47f && timer > 40f && flag)
            {
                kais();
            }
            else if (timer <= 39f && timer > 37f && !flag)
            {
                flag = true;
                isRotating = false;
            }
            else if (timer <= 37 && timer > 30f && flag)
            {
                kais();
            }
            else if (timer <= 29f && timer > 27f && !flag)
            {
                flag = true;
                isRotating = false;
            }
            else if (timer <= 27f && timer > 20f && flag)
            {
                kais();
            }
            else if (timer <= 19f && timer > 17f && !flag)
            {
                flag = true;
                isRotating = false;
            }
            else if (timer <= 17f && timer > 10f && flag)
            {
                kais();
            }
            else if(timer <=9f && timer > 7f && !flag)
            {
                flag = true;
                isRotating = false;
            }

            

            // The 9–7 band is the last reset, so nothing else runs before zero. Afterwards the
            // countdown stays idle until std is called again.
            if (timer <= 0f)
            {
                isActive = false;
                timer = 60f;
                ed.SetActive(true);
            }
        }


    }

    void FunctionTwo()
    {
        Debug.Log("Function Two triggered at 40 seconds!");
    }

    void FunctionThree()
    {
        Debug.Log("Function Three triggered at 20 seconds!");
    }


    public void kais()
    {
        
        // Each wave gets a new parent at this object's current position, so the ring forms where
        // the boss stood when the wave began.
        rotationParent = new GameObject("RotationParent");
        rotationParent.transform.parent = transform; // 设置为当前物体的子物体
        rotationParent.transform.position = transform.position; // 设置圆心位置

        spawnedPrefabs = new GameObject[numberOfPrefabs];
        StartCoroutine(SpawnAndRotatePrefabs());

        flag = false;
    }

    IEnumerator SpawnAndRotatePrefabs()
    {
        // 依次生成预制体A并围绕圆心旋转
        float angleStep = 360f / numberOfPrefabs;

        for (int i = 0; i < numberOfPrefabs; i++)
        {
            float angle = i * angleStep * Mathf.Deg2Rad;
            Vector2 spawnPosition = new Vector2(Mathf.Cos(angle), Mathf.Sin(angle)) * radius;
            spawnPosition += (Vector2)rotationParent.transform.position;

            // Parenting to rotationParent lets the Rotate call in Update carry every orb around
            // the circle.
            GameObject prefabInstance = Instantiate(prefabA, spawnPosition, Quaternion.identity, rotationParent.transform);

            // 保存生成的预制体实例
            spawnedPrefabs[i] = prefabInstance;

            yield return new WaitForSeconds(sec); // 每隔sec秒生成一个预制体
        }

        // 在所有预制体生成后开始旋转
        isRotating = true;
        

        // 旋转一段时间后，将预制体脱离旋转组
        for (int i = 0; i < numberOfPrefabs; i++)
        {
            // Orbs are released in spawn order, one every sec seconds, after the whole ring has
            // started spinning.
            yield return new WaitForSeconds(sec); // 每隔sec秒脱离一个预制体

            // Skips an orb that was already destroyed, for example by touching the player while
            // still on the ring.
            if (spawnedPrefabs[i] != null)
            {
                // Act aims the orb at the pointer's current position. Moving the orb under this
                // object takes it out of the spinning parent. slp then re-reads the
                // EnemyController from the new parent.
                spawnedPrefabs[i].GetComponent<Sa>().Act(); // 调用脱离后的功能，例如朝向玩家
                spawnedPrefabs[i].transform.parent = this.transform; // 将其转移到当前物体的子对象中
                spawnedPrefabs[i].GetComponent<Sa>().slp();
            }
        }
    }


}
