/*
 * Handles the main menu buttons. Play and score fade the three buttons over 0.2 seconds, choose a
 * target screen and start a countdown; FixedUpdate loads that scene when the countdown ends. Play
 * goes to the instructions on the first run and to the difficulty menu after that. Rate opens a
 * web page, and Escape quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptBotones : MonoBehaviour {
    public Button btn1;
    public Button btn2;
    public Button btn4;
    public AudioClip clickSound;
  
    float tiempo = 0.2f;
    /// <summary>
    /// 1 = difficulty menu, 2 = scores, 3 = first instructions screen.
    /// </summary>
    int pantalla = 1;
    bool cambiarPantalla; 
    public void irAJuego()
    {
    // The key reads 0 until a game scene has started, because MainScript sets it to 1.
    if(PlayerPrefs.GetInt("hasPlayed")==0)
        {
            pantalla = 3;
        }
        else
        {
            pantalla = 1;
        }
      btn1.image.CrossFadeAlpha(0f, 0.2f, false);
      btn2.image.CrossFadeAlpha(0f, 0.2f, false);
      btn4.image.CrossFadeAlpha(0f, 0.2f, false);
        cambiarPantalla = true;
        audio.PlayOneShot(clickSound);
    }
    public void irARate()
    {
        
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stackinggame");
        audio.PlayOneShot(clickSound);
    }
    public void irAScore()
    {
        btn1.image.CrossFadeAlpha(0, 0.2f, false);
        btn2.image.CrossFadeAlpha(0, 0.2f, false);
        btn4.image.CrossFadeAlpha(0, 0.2f, false);
        pantalla = 2;
        cambiarPantalla = true;
        audio.PlayOneShot(clickSound);
    }
	public void FixedUpdate () {
        if(cambiarPantalla)
        {
            tiempo -= Time.deltaTime;
        }
        // The countdown matches the 0.2 s fade, so the scene changes once the buttons have faded
        // out.
        if(tiempo <= 0)
        {
                cambiarPantalla = false;
			    if(pantalla==1)
			    {
			        Application.LoadLevel("dificultadesMenu");
			    }
                else if(pantalla==2)
                {
                    Application.LoadLevel("scoreMenu");
                }
                else if(pantalla==3)
                {
                    Application.LoadLevel("instrucciones1");
                }
        }
	}
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    


}
