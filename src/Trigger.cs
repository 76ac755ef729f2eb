/*
 * Counts lost lives. Each object that enters the trigger is destroyed and costs a life, which
 * fades the matching heart and plays a sound for the first two losses. At zero lives, OnGUI pauses
 * the spawner and saves the score as the best for the current difficulty when it is higher. It
 * then records the last game's key and score and loads the end screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trigger : MonoBehaviour {

    /// <summary>
    /// Static, so MainScript resets it to 3 at each game start.
    /// </summary>
    public static int vidas = 3;
    bool perdiste;
    public Image corazon1;
    public Image corazon2;
    public Image corazon3;
    public AudioClip loseSound;

    void OnTriggerEnter2D(Collider2D objetoCaido)
    {
        vidas--;
        Destroy(objetoCaido.gameObject);
        if(vidas ==2)
        {
            audio.PlayOneShot(loseSound);
            corazon3.CrossFadeAlpha(0f,.25f,false);
        }
        if(vidas ==1)
        {
            audio.PlayOneShot(loseSound);
            corazon2.CrossFadeAlpha(0f,.25f,false);
        }

        if(vidas<=0)
        {
            corazon1.CrossFadeAlpha(0f,.25f,false);
            
            perdiste = true;
        }
    }

    void OnGUI()
    {
        if(perdiste)
        {
            LanzaCajas.enPausa = true;
            int score = FindObjectOfType<ScoreManager>().score;
            string theKey ="easyScore";
            if (Application.loadedLevelName=="juegoFacil")
            {
                theKey="easyScore";
            }
            else if (Application.loadedLevelName=="juegoMedio")
            {
                theKey="mediumScore";
            }
            else
            {
                theKey="hardScore";
            }


            if(score>PlayerPrefs.GetInt(theKey))
            {
                PlayerPrefs.SetInt(theKey,score);
            }
            PlayerPrefs.SetString("ultimoJuego",theKey);
            PlayerPrefs.SetInt("ultimoScore",score);
            Application.LoadLevel("juegoFin");
        }
    }
}
