/*
 * Keeps a grounded flag that starts true. Only OffTheGround clears it, and a collider on the
 * "Ground" layer entering this trigger sets it again.
 */
using UnityEngine;

public class EnemyGroundCheck : MonoBehaviour
{
    private bool isGrounded = true; // 默认值设置为true

    public bool IsGrounded()
    {
        return isGrounded;
    }

    // 添加OffTheGround函数来处理离开地面时的逻辑
    public void OffTheGround()
    {
        isGrounded = false;
    }

    void Start()
    {

    }

    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Ground")) // 确定碰撞物体在Ground层上
        {
            isGrounded = true;
        }
    }

}
