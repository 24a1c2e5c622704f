using UnityEngine;

public class Pointer : MonoBehaviour
{
    [SerializeField]
    private Camera mainCamera;

    public Vector2 mose;

    public GameObject ball;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Vector2 drops z, placing the pointer at z 0 regardless of camera depth.
        mose = mainCamera.ScreenToWorldPoint(Input.mousePosition);
        transform.position = mose;

    }

    /// <summary>
    /// Entry and exit call spedoff and sped as a pair.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Ground")
        {

            ball.GetComponent<BallMouse>().spedoff();
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "Ground")
        {
            ball.GetComponent<BallMouse>().sped();
        }
    }
}
