/*
 * Loads the "Final" scene as soon as a "Player"-tagged collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SwitchFinal : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
       if (other.CompareTag("Player"))
        {
            SceneManager.LoadScene("Final");
        }
    }
}
