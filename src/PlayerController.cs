using UnityEngine;

/// <summary>
/// Walks the player, and launches the half-ghost (ball) to the pointer and jumps to it. The dialogues
/// take control away with Ofo and give it back with Ono.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public bool flag = true;
    public GameObject ball;
    public GameObject tiao;
    public GameObject hpointer;
    public float moveSpeed;

    void Update()
    {
        if (flag)
        {
            transform.position += new Vector3(Input.GetAxisRaw("Horizontal") * moveSpeed * Time.deltaTime, 0);

            // The ghost leaves from the ground, or in mid-air only while stuck to a wall, and each
            // launch spends a charge of the jump meter.
            if (Input.GetMouseButtonDown(0))
            {
                bool isGrounded = GetComponent<GroundCheck>().isGrounded;
                bool stick = hpointer.GetComponent<Hpointer>().stick;
                TiaoUi tiaoUi = tiao.GetComponent<TiaoUi>();
                if ((isGrounded || stick) && tiaoUi.ct >= 1)
                {
                    tiaoUi.Mi();
                    ball.GetComponent<BallMouse>().swch();
                }
            }

            // Releasing the button jumps the player to the ghost and calls the ghost back.
            if (Input.GetMouseButtonUp(0))
            {
                transform.position = ball.transform.position;
                ball.GetComponent<BallMouse>().swchoff();
            }
        }
    }

    public void Ofo()
    {
        flag = false;
    }

    public void Ono()
    {
        flag = true;
    }
}
