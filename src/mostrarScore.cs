/*
 * Shows the three stored best scores, one per difficulty, and returns to the main menu on Escape
 * or through irAMenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class mostrarScore : MonoBehaviour {

	public Text textoScore;
	public AudioClip clickSound;
	
	void Start () {
		// GetInt returns 0 for a key that was never saved, so a difficulty never played shows
		// zero.
		textoScore.text = "Easy: " + PlayerPrefs.GetInt ("easyScore") + "\n";
		textoScore.text += "Medium: " + PlayerPrefs.GetInt ("mediumScore") + "\n";
		textoScore.text += "Hard: " + PlayerPrefs.GetInt ("hardScore");
	}
	
	public void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			textoScore.CrossFadeAlpha(0.0f,0.2f,false);
			Application.LoadLevel("mainMenu");	
		}

	}
	public void irAMenu(){
		audio.PlayOneShot(clickSound);
		Application.LoadLevel("mainMenu");
	}
}
