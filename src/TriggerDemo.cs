/*
 * Destroys any object that enters the trigger without costing a life.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerDemo : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D objetoCaido)
    {
        Destroy(objetoCaido.gameObject);
    }
}
