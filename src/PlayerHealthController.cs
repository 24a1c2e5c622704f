using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's hearts, each holding up to healthPointPerHeart points.
/// </summary>
public class PlayerHealthController : MonoBehaviour
{
    public static PlayerHealthController instance;
    public List<Heart> hearts;
    public int healthPointPerHeart;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Points go from the last hearts first. With none left, the hearts are filled again and the
    /// player is respawned.
    /// </summary>
    public void TakeDamage(int damage)
    {
        for (int i = hearts.Count - 1; i >= 0; i--)
        {
            int taken = Mathf.Min(damage, hearts[i].currentHealthPoint);
            hearts[i].currentHealthPoint -= taken;
            damage -= taken;
        }

        // The first heart empties last.
        if (hearts[0].currentHealthPoint <= 0)
        {
            foreach (Heart heart in hearts)
            {
                heart.currentHealthPoint = healthPointPerHeart;
            }
            LevelManager.instance.RespawnPlayer(false);
        }
        UpdateHearts();
    }

    /// <summary>
    /// Fills the first hearts that aren't full.
    /// </summary>
    public void Heal(int amount)
    {
        foreach (Heart heart in hearts)
        {
            int given = Mathf.Min(amount, healthPointPerHeart - heart.currentHealthPoint);
            heart.currentHealthPoint += given;
            amount -= given;
        }
        UpdateHearts();
    }

    void UpdateHearts()
    {
        foreach (Heart heart in hearts)
        {
            heart.heartImage.fillAmount = (float)heart.currentHealthPoint / healthPointPerHeart;
        }
    }
}
