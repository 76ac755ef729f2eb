/*
 * Loads the main menu once tiempo seconds of physics time have passed.
 */
using UnityEngine;

public class Reloj : MonoBehaviour {

    public float tiempo = 3;
	void FixedUpdate () {
        tiempo -= Time.deltaTime;
        if(tiempo<= 0)
        {
            Application.LoadLevel("mainMenu");
        }
	}
}
