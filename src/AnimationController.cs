/*
 * Copies the PlayerController flag from the player object into the Animator's "Switch" bool once
 * per frame.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour
{
    private Animator animator;
    public bool Flag;
    public GameObject player;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        Flag = player.GetComponent<PlayerController>().flag;

        animator.SetBool("Switch", Flag);
       
    }
}
