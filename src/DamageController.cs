/*
 * Applies the inspector-set damage to the player through PlayerHealthController.instance whenever
 * a "Player"-tagged collider enters this trigger.
 */
using UnityEngine;

public class DamageController : MonoBehaviour
{
    public int damage; // 伤害值
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }

    // 使用OnTriggerEnter2D检测触发器碰撞
    void OnTriggerEnter2D(Collider2D other)
    {
        // 检查碰撞对象是否为玩家
        if (other.tag == "Player")
        {
            PlayerHealthController.instance.TakeDamage(damage);
        }
    }
    
}
