/*
 * Second instructions screen: the button plays a click and opens the difficulty menu, and Escape
 * goes back to the first screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class botonCheck2 : MonoBehaviour {
    public AudioClip clickSound;
    public void irADificultades()
    {
        audio.PlayOneShot(clickSound);
        Application.LoadLevel("dificultadesMenu");
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("instrucciones1");
        }
    }
}
