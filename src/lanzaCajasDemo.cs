/*
 * Counts proximoDisparo down and, at zero, resets it to delayDisparo and launches a random
 * listaCajas prefab.
 */
using UnityEngine;

public class lanzaCajasDemo : MonoBehaviour {

	public GameObject[] listaCajas;
	public float delayDisparo=6;
	public float proximoDisparo=3;
	public float velocidadDisparo=15;

	void FixedUpdate () {
		proximoDisparo-=Time.deltaTime;

		if(proximoDisparo<=0.0){
			proximoDisparo=delayDisparo;
			// The integer Random.Range excludes its upper bound, so every index of listaCajas can
			// be picked.
			GameObject cajaCreada=(GameObject)Instantiate(listaCajas[Random.Range(0, listaCajas.Length)],transform.position,transform.rotation);
			cajaCreada.rigidbody2D.velocity=transform.rotation * new Vector2 (0, velocidadDisparo);
			cajaCreada.rigidbody2D.AddTorque(120);
		}
	}

}
