/*
 * Drives the difficulty menu. Easy, medium and hard each fade all four buttons over 0.2 seconds,
 * record a target scene and start a countdown. Escape does the same with the main menu as its
 * target. FixedUpdate loads the chosen scene when the countdown runs out. The shared banner is
 * hidden on entry, and irAMenu goes back at once without fading.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptBotonesDificultades : MonoBehaviour {
    public Button btn1;
    public Button btn2;
    public Button btn3;
    public Button btn4;
    public AudioClip clickSound;
    float tiempo = 0.2f;
    /// <summary>
    /// 1 easy, 2 medium, 3 hard game scene, 4 main menu.
    /// </summary>
    int pantalla = 1;
    bool cambiarPantalla; 
	void Start () {
        // Needs ScriptBanner.bannerView to have been created first by a scene that ran
        // ScriptBanner.
        ScriptBanner.bannerView.Hide();
	}
    public void facil()
    {
        btn1.image.CrossFadeAlpha(0, 0.2f, false);
        btn2.image.CrossFadeAlpha(0, 0.2f, false);
        btn3.image.CrossFadeAlpha(0, 0.2f, false);
        btn4.image.CrossFadeAlpha(0, 0.2f, false);
        pantalla =1;
        cambiarPantalla = true;
        audio.PlayOneShot(clickSound);
    }
    public void medio()
    {
        btn1.image.CrossFadeAlpha(0, 0.2f, false);
        btn2.image.CrossFadeAlpha(0, 0.2f, false);
        btn3.image.CrossFadeAlpha(0, 0.2f, false);
        btn4.image.CrossFadeAlpha(0, 0.2f, false);
        pantalla = 2;
        cambiarPantalla = true;
        audio.PlayOneShot(clickSound);
    }
    public void dificil()
    {
        btn1.image.CrossFadeAlpha(0, 0.2f, false);
        btn2.image.CrossFadeAlpha(0, 0.2f, false);
        btn3.image.CrossFadeAlpha(0, 0.2f, false);
        btn4.image.CrossFadeAlpha(0, 0.2f, false);
        pantalla = 3;
        cambiarPantalla = true;
        audio.PlayOneShot(clickSound);
    }
    /// <summary>
    /// Escape fades the buttons like a button press but plays no click sound.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            btn1.image.CrossFadeAlpha(0, 0.2f, false);
            btn2.image.CrossFadeAlpha(0, 0.2f, false);
            btn3.image.CrossFadeAlpha(0, 0.2f, false);
            btn4.image.CrossFadeAlpha(0, 0.2f, false);
            pantalla = 4;
            cambiarPantalla = true;

        }
    }

	public void FixedUpdate () {
        // tiempo only counts down while a scene change is pending.
        if(cambiarPantalla)
        {
            tiempo -= Time.deltaTime;
        }
        if(tiempo <= 0)
        {
                cambiarPantalla = false;
                // The timer goes back to 0.2 s, ready for the next change.
                tiempo=0.2f;
			    if(pantalla==1)
			    {
			        Application.LoadLevel("juegoFacil");
			    }
                else if(pantalla==2)
                {
                    Application.LoadLevel("juegoMedio");
                }
                else if(pantalla==3)
                {
                    Application.LoadLevel("juegoDificil");
                }
                else if(pantalla ==4)
                {
                    Application.LoadLevel("mainMenu");
                }
        }
	}
    public void irAMenu()
    {
        audio.PlayOneShot(clickSound);
        Application.LoadLevel("mainMenu");
    }
}
