/*
 * Destroys its own GameObject when OnDeathAnimationFinished is invoked. Nothing else runs.
 */
using UnityEngine;

public class EnemyDeathEffect : MonoBehaviour
{
    void Start()
    {
        
    }

 
    void Update()
    {
        
    }

    private void OnDeathAnimationFinished()
    {
        // 在动画结束时销毁自身
        Destroy(gameObject);
    }
}
