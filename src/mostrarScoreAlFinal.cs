/*
 * After a game, reads the last difficulty and score from PlayerPrefs, shows them with that
 * difficulty's stored best, and plays a highscore or loss sound. The difficulty name kept in dif
 * lets reiniciarJuego reload the matching scene. Update shows the shared interstitial once it is
 * loaded and returns to the menu on Escape.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class mostrarScoreAlFinal : MonoBehaviour {
	public Text textNewHighscore;
	public Text textDif;
	public Text textScore;
	public Text textBest;
	public AudioClip clickSound;
	public AudioClip highscoreSound;
	public AudioClip lostSound;
	
	/// <summary>
	/// Stays Easy if ultimoJuego matches none of the three keys, so textDif then shows Easy and a
	/// restart loads the easy scene.
	/// </summary>
	string dif ="Easy";
	void Start () {
		/* DEPENDE CUAL FUE EL ULTIMO JUEGO, MOSTRARÁ SU MENSAJE RESPECTIVO */
		if(PlayerPrefs.GetString ("ultimoJuego")=="easyScore") { //si fue juego easy
			dif="Easy";
			textBest.text="Best: " + PlayerPrefs.GetInt ("easyScore");
			//SI EL ULTIMO SCORE ES IGUAL O MAYOR QUE EL EASY, TENGO NUEVA MUESTRA!
			if(PlayerPrefs.GetInt ("ultimoScore") >= PlayerPrefs.GetInt ("easyScore")){
				audio.PlayOneShot(highscoreSound);
				textNewHighscore.text = "New Highscore !";
			}else{
				audio.PlayOneShot(lostSound);
			}
		}else if(PlayerPrefs.GetString ("ultimoJuego")=="mediumScore") { //si fue juego medium
			dif="Medium";
			textBest.text="Best: " + PlayerPrefs.GetInt ("mediumScore");

			if(PlayerPrefs.GetInt ("ultimoScore") >= PlayerPrefs.GetInt ("mediumScore")){
				audio.PlayOneShot(highscoreSound);
				textNewHighscore.text = "New Highscore !";
			}else{
				audio.PlayOneShot(lostSound);
			}
			
		}else if(PlayerPrefs.GetString ("ultimoJuego")=="hardScore") { //si fue juego hard
			dif="Hard";
			textBest.text="Best: " + PlayerPrefs.GetInt ("hardScore");

			if(PlayerPrefs.GetInt ("ultimoScore") >= PlayerPrefs.GetInt ("hardScore")){
				audio.PlayOneShot(highscoreSound);
				textNewHighscore.text = "New Highscore !";
			}else{
				audio.PlayOneShot(lostSound);
			}
		}
		
		textDif.text=dif;
		textScore.text="Score: " + PlayerPrefs.GetInt ("ultimoScore");
	}
	
	public void volverAMenu(){
		audio.PlayOneShot(clickSound);
		Application.LoadLevel("mainMenu");
	}
	public void reiniciarJuego(){
		audio.PlayOneShot(clickSound);
		if(dif == "Easy"){
			Application.LoadLevel("juegoFacil");
		}else if (dif == "Medium"){
			Application.LoadLevel("juegoMedio");
		}else if(dif == "Hard"){
			Application.LoadLevel("juegoDificil");
		}
	}

	void Update () {
		
		InterstitialAd iad = MainScript.interstitial;
		// The null check lets the screen run when MainScript.interstitial is unset.
		if(!(iad==null) && iad.IsLoaded()){
			iad.Show();
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("mainMenu");
		}
	}
}
