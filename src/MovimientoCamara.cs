/*
 * Eases the camera height toward targetY each frame, closing a deltaTime fraction of the remaining
 * gap.
 */
using UnityEngine;

public class MovimientoCamara : MonoBehaviour {
    public float targetY;
	void Update () {
        Vector3 posicionNueva = transform.position;
        posicionNueva.y = Mathf.Lerp(transform.position.y, targetY, Time.deltaTime);
        transform.position = posicionNueva;
	
	}
}
