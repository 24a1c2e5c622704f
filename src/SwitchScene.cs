/*
 * Loads the "FirstLevel" scene, replacing the current one, when a "Player"-tagged collider enters
 * this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SwitchScene : MonoBehaviour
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
            SceneManager.LoadScene("FirstLevel");
        }
    }
}
