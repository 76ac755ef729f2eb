// The scenes that the scripts name, set up in code as the engine's editor would: each object with its
// components and the fields that the scripts read. Pixels are of a 480x800 screen, counted from the
// bottom left; the camera sees 20 units from top to bottom.
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    public static void Registrar()
    {
        Escena("splash", () =>
        {
            Con<LoadingEffect>("spinner", 0, 0);
            Con<Reloj>("reloj", 0, 0);
        });
        Escena("mainMenu", () =>
        {
            ScriptBotones menu = Script<ScriptBotones>("menu");
            menu.btn1 = Boton("Play", 3);
            menu.btn2 = Boton("Score", 0);
            menu.btn4 = Boton("Rate", -3);
            menu.clickSound = new AudioClip("click");
            Con<ScriptBanner>("banner", 0, 0);
            Con<lanzaCajasDemo>("lanzaCajasDemo", -3, -8).listaCajas = Cajas();
            Caja(Con<TriggerDemo>("TriggerDemo", 0, -14).gameObject, 40, 2).isTrigger = true;
        });
        Escena("instrucciones1", () => Script<botonCheck>("botonCheck").clickSound = new AudioClip("click"));
        Escena("instrucciones2", () => Script<botonCheck2>("botonCheck2").clickSound = new AudioClip("click"));
        Escena("dificultadesMenu", () =>
        {
            ScriptBotonesDificultades menu = Script<ScriptBotonesDificultades>("menu");
            menu.btn1 = Boton("Easy", 4);
            menu.btn2 = Boton("Medium", 1);
            menu.btn3 = Boton("Hard", -2);
            menu.btn4 = Boton("Menu", -5);
            menu.clickSound = new AudioClip("click");
        });
        Escena("scoreMenu", () =>
        {
            mostrarScore score = Script<mostrarScore>("mostrarScore");
            score.textoScore = Con<Text>("textoScore", 0, 2);
            score.clickSound = new AudioClip("click");
        });
    }

    /// <summary>Every scene has its camera, at 0 0.</summary>
    static void Escena(string nombre, System.Action armar) => Host.Registrar(nombre, () =>
    {
        Con<Camera>("Main Camera", 0, 0);
        armar();
    });

    /// <summary>The box prefabs, kept out of the scene; their sprites are blank placeholders of a colour.</summary>
    static GameObject[] Cajas()
    {
        GameObject[] cajas = { new GameObject("boxRed", false), new GameObject("boxGreen", false), new GameObject("boxBlue", false) };
        Color[] colores = { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
        for (int i = 0; i < cajas.Length; i++)
        {
            cajas[i].AddComponent<Rigidbody2D>();
            Caja(cajas[i], 1, 1);
            cajas[i].AddComponent<SpriteRenderer>().color = colores[i];
            cajas[i].AddComponent<CollisionHandler>();
        }
        return cajas;
    }

    static Collider2D Caja(GameObject objeto, float ancho, float alto)
    {
        Collider2D caja = objeto.AddComponent<Collider2D>();
        caja.size = new Vector2(ancho, alto);
        return caja;
    }

    static T Con<T>(string nombre, float x, float y) where T : Component, new()
    {
        GameObject objeto = new GameObject(nombre);
        objeto.transform.position = new Vector3(x, y, 0);
        return objeto.AddComponent<T>();
    }

    /// <summary>A script that plays sounds, with its AudioSource.</summary>
    static T Script<T>(string nombre, float x = 0, float y = 0) where T : Component, new()
    {
        T script = Con<T>(nombre, x, y);
        script.gameObject.AddComponent<AudioSource>();
        return script;
    }

    static Button Boton(string nombre, float y)
    {
        Image imagen = Con<Image>(nombre, 0, y);
        return imagen.gameObject.AddComponent<Button>();
    }
}
