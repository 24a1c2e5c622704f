using UnityEngine;

/// <summary>
/// Jump meter holding 0 to 6 charges, shown through the animator's count parameter.
/// </summary>
public class TiaoUi : MonoBehaviour
{
    private Animator animator;
    private SpriteRenderer sr;
    public float ct;

    public GameObject player;
    public bool isGround;
    private float timer;
    private bool isHidden;
    private float srtimer;
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        animator = GetComponent<Animator>();
        ct = 6f;
        timer = 0f;
        srtimer = 2f;
        isHidden= false;
    }

    // Update is called once per frame
    void Update()
    {
        // When full, the meter dims to half alpha after 1 s and hides after 2 s. isHidden then stops
        // the fade from repeating until a charge is used.
        if(ct>=6f&&!isHidden)
        {
            srtimer+=Time.deltaTime;
            if (srtimer>=1f&&srtimer<2f)
            {
                sr.color=new Color(sr.color.r,sr.color.g,sr.color.b,0.5f);
            }
            else if(srtimer>=2f)
            {
                sr.color=new Color(sr.color.r,sr.color.g,sr.color.b,0f);
                srtimer=0f;
                isHidden=true;
            }
        }
        else if (ct<6f)
        {
            isHidden = false;
            sr.color=new Color(sr.color.r,sr.color.g,sr.color.b,1f);
        }
        isGround=player.GetComponent<GroundCheck>().isGrounded;
        if(isGround)
        {
            // On the ground, one charge comes back each full second. The timer keeps running while
            // full and only resets at 1 s.
            timer+=Time.deltaTime;
            if(timer>=1f)
            {
                if(ct<6f)
                {
                    ct++;
                }
                
                timer=0f;
            }
        }
        animator.SetFloat("count",ct);
    }

    /// <summary>
    /// Never drops below zero. A call with no charges left changes nothing.
    /// </summary>
    public void Mi()
    {
        if (ct >= 1)
        {
            ct--;
        }
    }
}
