/*
 * Spawns a random prefab from listaCajas below the camera every delayDisparo seconds while the
 * static pause flag is clear. Each one is launched upward with spin and adds a point to the score.
 * A second countdown plays a random throw sound 0.75 seconds after the first throw, then repeats
 * on the same delay.
 */
using UnityEngine;

public class LanzaCajas : MonoBehaviour {

    public GameObject[] listaCajas;
    public static bool enPausa = false;
    public float delayDisparo = 6f;
    public float proximoDisparo = 3;
    public float proximoSonido;
    public float velocidadDisparo = 20;
    public AudioClip[] throwSounds;
	
    void Start()
    {
        // With the defaults, the first throw comes at 3 s and its sound at 3.75 s.
        proximoSonido = proximoDisparo + 0.75f;
    }
	void FixedUpdate () {
	    if(!enPausa)
        {
            proximoDisparo-=Time.deltaTime;
            proximoSonido -=Time.deltaTime;

            if(proximoDisparo<=0)
            {
                Vector3 positionEnviada = transform.position;
                positionEnviada.y = Camera.main.transform.position.y-9;
                transform.position = positionEnviada;

                proximoDisparo = delayDisparo;
                GameObject objetoDropeado = (GameObject)Instantiate(listaCajas[Random.Range(0,listaCajas.Length)],transform.position,transform.rotation);
                objetoDropeado.rigidbody2D.velocity = transform.rotation*(new Vector2(0, velocidadDisparo));
                objetoDropeado.rigidbody2D.AddTorque(20f);
                FindObjectOfType<ScoreManager>().score++;
            }
            if(proximoSonido<=0)
            {
                audio.PlayOneShot(throwSounds[Random.Range(0,throwSounds.Length)]);
                proximoSonido = delayDisparo;
            }
        }
	}
}
