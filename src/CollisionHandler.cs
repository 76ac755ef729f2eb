/*
 * On any 2D collision above y 0, sets the main camera's targetY to this object's height.
 */
using UnityEngine;

public class CollisionHandler : MonoBehaviour
{
private void OnCollisionEnter2D()
{
    if (transform.position.y > 0)
    {
        Camera.main.GetComponent<MovimientoCamara>().targetY = transform.position.y;
    }
}
}
