/*
 * Runs a game scene. On start it loads an interstitial ad, resets lives to 3 and unpauses the
 * spawner. Each frame it keeps the side walls level with the camera target, and it only ever
 * raises the top wall. A touch that begins on a rigidbody picks that body up: its gravity is
 * turned off and it turns gray. FixedUpdate then drags the held body toward the finger, lets a
 * second finger rotate it and pans the camera near the screen edges. Ending the touch restores the
 * body's color and gravity.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class MainScript : MonoBehaviour {
    
    public GameObject colisionL;
    public GameObject colisionR;
    public GameObject colisionUP;
    public float velDeArrastre = 6f;
   
    Rigidbody2D objetoAgarrado;
    public AudioClip bubbleSound;
    Color colorObjetoAgarrado;
    /// <summary>
    /// Static, so the ad object persists across scene loads; RequestInterstitial destroys any
    /// earlier one before creating a new one.
    /// </summary>
    public static InterstitialAd interstitial;
     private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        if(interstitial!=null) interstitial.Destroy();
        interstitial = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();

        interstitial.LoadAd(request);

    }


    void Start()
    {
        RequestInterstitial();
        Trigger.vidas = 3;
        LanzaCajas.enPausa = false;
        
        // ScriptBotones reads this key to decide whether to show the instructions screens.
        if(PlayerPrefs.GetInt("hasPlayed")==0)
        {
            PlayerPrefs.SetInt("hasPlayed",1);
        }
        
    }
    void Update()
    {
        colisionL.transform.position = new Vector3(-25,Camera.main.GetComponent<MovimientoCamara>().targetY+10,0);
        colisionR.transform.position = new Vector3(25,Camera.main.GetComponent<MovimientoCamara>().targetY+10,0);
        // The top wall only moves up, so it stays at the highest target reached.
        if(Camera.main.GetComponent<MovimientoCamara>().targetY+37>colisionUP.transform.position.y)
        {
            colisionUP.transform.position = new Vector3(0,Camera.main.GetComponent<MovimientoCamara>().targetY+37,0);
        }
        if(Input.touchCount>0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 posicionTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
		        Vector2 posicionArrastrable = new Vector2(posicionTouch.x, posicionTouch.y);
		        // A zero-direction ray acts as a point test for the collider under the finger.
		        RaycastHit2D hit = Physics2D.Raycast(posicionArrastrable, Vector2.zero);
				
				
		        if(hit.collider != null && hit.collider.rigidbody2D != null)
		        {
                    audio.PlayOneShot(bubbleSound);
			        objetoAgarrado = hit.collider.rigidbody2D;
                    objetoAgarrado.gravityScale = 0;
                    // The original color is saved so that release can restore it.
                    colorObjetoAgarrado = objetoAgarrado.GetComponent<SpriteRenderer>().color;
                    objetoAgarrado.GetComponent<SpriteRenderer>().color = Color.gray;
				
		        }
            }
            if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
            {
                if(objetoAgarrado!=null)
                {
                    objetoAgarrado.GetComponent<SpriteRenderer>().color = colorObjetoAgarrado;
                    objetoAgarrado.gravityScale = 1;
                    objetoAgarrado = null;
                }
            } 
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("mainMenu");
        }
    }
	
	void FixedUpdate () {
	    // Reads touch 0 each step; Update clears the held object when that touch ends or is canceled.
	    if(objetoAgarrado != null)
        {
                Vector3 posicionTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	    	    Vector2 posicionArrastrable = new Vector2(posicionTouch.x, posicionTouch.y);
                Vector2 posicionViewport = Camera.main.WorldToViewportPoint(posicionArrastrable);
                // Velocity grows with distance: with velDeArrastre 6, a finger 2 units away gives
                // a speed of 12.
                Vector2 fuerzaDeArrastre = posicionArrastrable-objetoAgarrado.position;
                fuerzaDeArrastre*=velDeArrastre;
                objetoAgarrado.velocity = fuerzaDeArrastre;
                // Zeroing the spin keeps physics from turning the held body, so only the
                // second-finger gesture rotates it.
                objetoAgarrado.angularVelocity = 0;
		        // & binds tighter than |, so the camera pans when the finger is in the top tenth
		        // of the view, or in the bottom tenth while above y = -1.
		        if (posicionViewport.y > 0.9f | posicionViewport.y < 0.10f & posicionArrastrable.y>-1 )
                {
		        	Camera.main.GetComponent<MovimientoCamara>().targetY = posicionArrastrable.y;
                }
                if(Input.touchCount>1)
                {
                    // The second finger's horizontal minus vertical movement, in pixels, becomes
                    // degrees of rotation.
                    float rotacion = Input.GetTouch(1).deltaPosition.x - Input.GetTouch(1).deltaPosition.y;
                    objetoAgarrado.rotation += rotacion;
                }

        }
	}
    public void reiniciarJuego()
    {
        Application.LoadLevel(Application.loadedLevelName);
        
    }

}
