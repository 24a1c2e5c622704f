using UnityEngine;

public class trans : MonoBehaviour
{
    public GameObject player;
    public GameObject Sign;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden until the player first enters; nothing in this class hides it again.
        Sign.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision )
    {
        if (collision.tag == "Player")
        {
            player.transform.position = transform.position;
            Sign.SetActive(true);
            
        }
    }
}
