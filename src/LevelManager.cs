using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;
    public GameObject player;
    private Vector3 respawnPoint;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // The player comes back to where it started the level.
        respawnPoint = player.transform.position;
    }

    /// <summary>
    /// hurt is true for a fall into the bottom area, which also costs a point of health.
    /// </summary>
    public void RespawnPlayer(bool hurt)
    {
        player.transform.position = respawnPoint;
        if (hurt)
        {
            PlayerHealthController.instance.TakeDamage(1);
        }
    }
}
