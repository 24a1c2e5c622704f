using UnityEngine;

/// <summary>
/// Moves along x at speed (its sign gives the direction) once Que3 calls actOn.
/// </summary>
public class GridMove : MonoBehaviour
{
    public float speed;
    private bool isMoving;

    public void actOn()
    {
        isMoving = true;
    }

    void Update()
    {
        if (isMoving)
        {
            transform.position += new Vector3(speed * Time.deltaTime, 0);
        }
    }
}
