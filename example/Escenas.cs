// The scenes that the scripts name, set up in code as the engine's editor would: each object with its
// components and the fields that the scripts read. Pixels are of a 480x800 screen, counted from the
// bottom left; the camera sees 20 units from top to bottom.
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    /// <summary>
    /// Only stores a builder per scene name; nothing is built until Host.Cargar runs it, and
    /// registering a name again replaces its builder.
    /// </summary>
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
            // The buttons stand in a column at x 0. For example, a button at y 3 shows at pixel
            // (240, 520), since 3 / 20 + 0.5 = 0.65 of 800.
            menu.btn1 = Boton("Play", 3);
            menu.btn2 = Boton("Score", 0);
            menu.btn4 = Boton("Rate", -3);
            menu.clickSound = new AudioClip("click");
            Con<ScriptBanner>("banner", 0, 0);
            // The demo thrower at (-3, -8) is inside the camera's view of y −10 to 10, and it has
            // its own three prefabs.
            Con<lanzaCajasDemo>("lanzaCajasDemo", -3, -8).listaCajas = Cajas();
            // A trigger strip 40 by 2 centred at y −14, so it spans y −15 to −13, below the view.
            Caja(Con<TriggerDemo>("TriggerDemo", 0, -14).gameObject, 40, 2).isTrigger = true;
        });
        // Each instructions scene holds only its script, with the click sound and the AudioSource
        // that Script adds.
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
        // The three levels differ only in the thrower's delayDisparo, which falls from 6 on easy
        // to 4.5 on hard.
        Escena("juegoFacil", () => Juego(6));
        Escena("juegoMedio", () => Juego(5));
        Escena("juegoDificil", () => Juego(4.5f));
        Escena("juegoFin", () =>
        {
            mostrarScoreAlFinal fin = Script<mostrarScoreAlFinal>("mostrarScoreAlFinal");
            // The end texts stand in a column at x 0, from y 6 down to y −3.
            fin.textDif = Con<Text>("textDif", 0, 6);
            fin.textScore = Con<Text>("textScore", 0, 3);
            fin.textBest = Con<Text>("textBest", 0, 0);
            fin.textNewHighscore = Con<Text>("textNewHighscore", 0, -3);
            fin.clickSound = new AudioClip("click");
            fin.highscoreSound = new AudioClip("highscore");
            fin.lostSound = new AudioClip("lost");
        });
    }

    /// <summary>Every scene has its camera, at 0 0.</summary>
    static void Escena(string nombre, System.Action armar) => Host.Registrar(nombre, () =>
    {
        // The camera is built before the scene's own objects, so Camera.main already finds it when
        // Juego adds MovimientoCamara.
        Con<Camera>("Main Camera", 0, 0);
        armar();
    });

    /// <summary>The ground about y 0, walls, the thrower below the ground to the right, and the trigger far
    /// below that loses a life for every box that nobody catches.</summary>
    static void Juego(float delayDisparo)
    {
        Camera.main.gameObject.AddComponent<MovimientoCamara>();
        // The ground is 6 wide and 1 high, centred at y −0.5, so its top edge lies at y 0 and a
        // landed 1 by 1 box rests with its centre just above 0.5.
        Caja(new GameObject("ground"), 6, 1).transform.position = new Vector3(0, -0.5f, 0);
        MainScript main = Script<MainScript>("MainScript");
        // Only the walls' sizes are set here and they start at the origin; a 60-high wall spans 30
        // units each way.
        main.colisionL = Caja(new GameObject("colisionL"), 1, 60).gameObject;
        main.colisionR = Caja(new GameObject("colisionR"), 1, 60).gameObject;
        main.colisionUP = Caja(new GameObject("colisionUP"), 50, 1).gameObject;
        main.bubbleSound = new AudioClip("bubble");
        // The thrower at (5, −9) is below the ground and one unit above the bottom of the view.
        LanzaCajas lanza = Script<LanzaCajas>("LanzaCajas", 5, -9);
        lanza.listaCajas = Cajas();
        lanza.delayDisparo = delayDisparo;
        lanza.throwSounds = new[] { new AudioClip("throw1"), new AudioClip("throw2") };
        // The score text at (−3, 9) shows at pixel (120, 760): the view is 12 units wide, so −3 /
        // 12 + 0.5 = 0.25 of 480.
        Con<ScoreManager>("ScoreManager", 0, 0).textoScore = Con<Text>("textoScore", -3, 9);
        Trigger trigger = Script<Trigger>("Trigger", 0, -20);
        // The Trigger's box spans x −50 to 50 and y −22 to −18.
        Caja(trigger.gameObject, 100, 4).isTrigger = true;
        // The hearts stand in a row at y 9, at pixels 320, 360 and 400 across.
        trigger.corazon1 = Con<Image>("corazon1", 2, 9);
        trigger.corazon2 = Con<Image>("corazon2", 3, 9);
        trigger.corazon3 = Con<Image>("corazon3", 4, 9);
        trigger.loseSound = new AudioClip("lose");
    }

    /// <summary>The box prefabs, kept out of the scene; their sprites are blank placeholders of a colour.</summary>
    static GameObject[] Cajas()
    {
        // Made with enEscena false, the prefabs stay out of Host.Objetos, so neither physics nor
        // messages reach them; only their Instantiate clones take part. Each call builds a fresh
        // set.
        GameObject[] cajas = { new GameObject("boxRed", false), new GameObject("boxGreen", false), new GameObject("boxBlue", false) };
        Color[] colores = { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
        for (int i = 0; i < cajas.Length; i++)
        {
            // The Rigidbody2D starts with gravityScale 1, so a clone falls at once unless a script
            // changes that.
            cajas[i].AddComponent<Rigidbody2D>();
            Caja(cajas[i], 1, 1);
            cajas[i].AddComponent<SpriteRenderer>().color = colores[i];
            cajas[i].AddComponent<CollisionHandler>();
        }
        return cajas;
    }

    static Collider2D Caja(GameObject objeto, float ancho, float alto)
    {
        // A new Collider2D is a solid box; callers set isTrigger on the returned collider where
        // they need a trigger.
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
        // Component.audio looks the AudioSource up on the same object, so every sound of the
        // script plays through this one.
        T script = Con<T>(nombre, x, y);
        script.gameObject.AddComponent<AudioSource>();
        return script;
    }

    static Button Boton(string nombre, float y)
    {
        // The Image comes first so that Button.image finds it; a click is a call of the script's
        // method by name, not through the Button.
        Image imagen = Con<Image>(nombre, 0, y);
        return imagen.gameObject.AddComponent<Button>();
    }
}
