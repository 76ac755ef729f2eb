/*
 * Spins the object clockwise by velocidad degrees every physics step.
 */
using UnityEngine;

public class LoadingEffect : MonoBehaviour {
    public float velocidad = 10f;
	void FixedUpdate () {
        transform.Rotate(0, 0, -velocidad);
	}
}
