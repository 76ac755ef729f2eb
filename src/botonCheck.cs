/*
 * First instructions screen: the button plays a click and opens the second screen, and Escape
 * returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class botonCheck : MonoBehaviour {
    public AudioClip clickSound;
    public void irAInst2()
    {
        audio.PlayOneShot(clickSound);
        Application.LoadLevel("instrucciones2");
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("mainMenu");
        }
    }
}
