/*
 * Keeps this object on ply until swch launches it, then turns and moves it each frame toward the
 * pointer object; swchoff returns it to ply. Speed is 12 or 0, taken from spd. While this trigger
 * overlaps a "Ground" collider (tie), it moves only when a ray to the pointer crosses no "Ground"
 * collider and sped has cleared ptie. Otherwise it moves freely. spedoff sets ptie again.
 */
using UnityEngine;
using UnityEngine.Windows;

public class BallMouse : MonoBehaviour
{
    [SerializeField]
    private Camera mainCamera;
    public Vector2 mose;
    [SerializeField]
    private float speed;
    public Transform ply;
    [SerializeField]
    private float lerpspeed;
    private Vector3 target;
    private Vector2 direction;
    private Quaternion targetRotation;
    private bool isLaunched;
    public bool spd;
    public bool tie;
    public bool yidong;
    public GameObject pointer;
    public bool itie ;
    public bool ptie = true;
    public bool isClear ;

    void Start()
    {
        isLaunched = false;
        yidong = true;
        spd = true;
        isClear = true;
    }

    void Update()
    {
        // Reads spd as the previous frame left it, so a change made below affects movement one
        // frame later.
        if (spd)
        {
            speed = 12f;
        }
        else
        {
            speed = 0f;
        }

        
        if(tie)
        {
            spd = false;

            isClear = CheckForColliders(transform.position, pointer.transform.position);
            if (isClear)
            {
                // Even with a clear line, movement resumes only after sped has set ptie to false.
                if(!ptie)
                {
                    spd = true;
                }
                 
            }
            else
            {
                spd = false;
            }
           
            

        }
        else
        {
            spd = true;
        }
        
        if (isLaunched)
        {
            target = pointer.transform.position;
            direction = target - transform.position;
            // The angle follows direction: a pointer straight above gives Atan2(1, 0), a 90 degree
            // turn about z.
            targetRotation = Quaternion.Euler(0,0,Mathf.Atan2(direction.y, direction.x)*Mathf.Rad2Deg);
            
            if (transform.position!= target)
            {
                transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, lerpspeed * Time.deltaTime);
                transform.position = Vector2.MoveTowards(transform.position, target, speed * Time.deltaTime);
            }
        }
        else
        {
            // Until launched, the object sits exactly on ply each frame.
            transform.position = ply.position;
        }

        
    }

    public void swch ()
    {
        isLaunched = true;
    }

    public void swchoff ()
    {
        isLaunched = false;
    }

    public void sped()
    {
        ptie = false;
        
    }

    public void spedoff()
    {
        ptie = true;
        
    }



    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Ground")
        {
            tie = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Ground")
        {
            tie = false;
        }
    }

    /// <summary>
    /// Casts from start toward end over their full distance, draws the line in red and returns
    /// false at the first "Ground" hit. It returns true when no hit is tagged "Ground".
    /// </summary>
    bool CheckForColliders(Vector2 start, Vector2 end)
    {
        // 计算射线方向向量
        Vector2 direction = end - start;
        float distance = direction.magnitude;

        // 发射射线并检测碰撞
        RaycastHit2D[] hits = Physics2D.RaycastAll(start, direction.normalized, distance);

            Debug.DrawLine(start, end, Color.red);

        foreach (var hit in hits)
        {
            if (hit.collider != null && hit.collider.CompareTag("Ground"))
            {
                Debug.Log("检测到 'Ground' 碰撞体: " + hit.collider.name);
                return false; // 检测到 "Ground" 碰撞体
            }

        }

        Debug.Log("没有检测到 'Ground' 碰撞体");
        return true; // 没有检测到 "Ground" 碰撞体
    }


}
