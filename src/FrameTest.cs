using UnityEngine;

public class FrameTest : MonoBehaviour
{
    public int frameCounter;
    public int fixedFrameCounter;
    public Rigidbody2D rb;
    private float lastPositionX;
    // Start is called before the first frame update
    void Start()
    {
        // Slows deltaTime and physics a hundredfold; Update still moves 0.01 units per rendered
        // frame.
        Time.timeScale = 0.01f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(new Vector3(0.01f, 0, 0));
    }

    void FixedUpdate()
    {
       
    }
}
