/*
 * Respawns the player through LevelManager, passing true, when a "Player"-tagged object collides
 * with this object.
 */
using UnityEngine;

public class BottomAreaCheck : MonoBehaviour
{
    void Start()
    {
        

    }

    void Update()
    {
       
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            LevelManager.instance.RespawnPlayer(true);
        }
    }
}
