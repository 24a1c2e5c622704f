/*
 * Sets stick true when this object's trigger enters a "Ground"-tagged collider and false when it
 * exits. stick starts false.
 */
using UnityEngine;

public class Hpointer : MonoBehaviour
{
    public bool stick;

    void Start()
    {
        stick = false;
    }

    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Ground")
        {
            stick = true;
        }
    }


    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Ground")
        {
            stick = false;
        }
    }

}
