// The start: a console stand-in for the engine's player. It registers the scenes, loads splash and runs
// frames from the commands typed on standard input, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Programa
{
    public static void Main()
    {
        // Scenes must be registered before Cargar, which looks the name up in a dictionary and
        // throws KeyNotFoundException for an unknown one.
        Escenas.Registrar();
        Host.Cargar("splash");
        // Reading stops at the end of input or once Application.Quit has set Terminado.
        string linea;
        while (!Host.Terminado && (linea = Console.ReadLine()) != null) Comando(linea);
    }

    public static void Comando(string linea)
    {
        // RemoveEmptyEntries makes a blank line an empty array, whose FirstOrDefault is null, so
        // the line does nothing.
        string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // InvariantCulture reads "0.5" with a dot on any machine.
        float Numero(int i) => float.Parse(p[i], CultureInfo.InvariantCulture);
        switch (p.FirstOrDefault())
        {
            case null:
                break;
            case "wait":
                // Seconds become 0.02-second frames: "wait 0.3" runs 15 frames.
                Host.Correr(Numero(1));
                break;
            case "touch":
                // The phase is matched regardless of case, so "began" gives Began; a single frame
                // follows, after which Input.Avanzar turns the touch Stationary.
                Input.Tocar(Enum.Parse<TouchPhase>(p[1], true), new Vector2(Numero(2), Numero(3)));
                Host.Cuadro();
                break;
            case "twist":
                Input.Girar(new Vector2(Numero(1), Numero(2)));
                Host.Cuadro();
                break;
            // Any other key falls through to the unknown-command message.
            case "key" when p[1] == "escape":
                Input.PulsarEscape();
                Host.Cuadro();
                break;
            case "click":
                // A click runs no frame: its effects show only after the next wait.
                Pulsar(p[1]);
                break;
            case "show":
                Mostrar();
                break;
            default:
                Console.WriteLine("unknown command: " + linea);
                break;
        }
    }

    /// <summary>A button press: the public method of that name of the scene's script.</summary>
    static void Pulsar(string metodo)
    {
        foreach (MonoBehaviour s in Host.Todos<MonoBehaviour>())
        {
            // DeclaredOnly keeps inherited public members such as GetComponent from matching; the
            // first script in scene order that declares the method wins.
            MethodInfo m = s.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            m.Invoke(s, null);
            return;
        }
        Console.WriteLine("no button calls " + metodo);
    }

    static void Mostrar()
    {
        Console.WriteLine("level: " + Application.loadedLevelName);
        Camera camara = Camera.main;
        foreach (GameObject o in Host.Objetos)
        {
            // Viewport times the screen size gives the pixel: an object at (3, 0) under a camera
            // at 0 is at 3 / 12 + 0.5 = 0.75, pixel 360 across.
            Vector3 vista = camara.WorldToViewportPoint(o.transform.position);
            string linea = $"{o.name} #{o.id} {(Vector2)o.transform.position} pixel ({vista.x * camara.pixelWidth:0}, {vista.y * camara.pixelHeight:0})";
            // This keeps the angle within 0 to 360: −90 becomes (−90 + 360) % 360 = 270.
            float grados = (o.transform.rotation.grados % 360 + 360) % 360;
            if (grados != 0) linea += $" turned {grados:0}";
            if (o.GetComponent<Text>() is Text texto) linea += $" text \"{texto.text.Replace("\n", " / ")}\"";
            if (o.GetComponent<Graphic>() is Graphic grafico) linea += $" alpha {grafico.alpha}";
            if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) linea += " colour " + sprite.color;
            Console.WriteLine(linea);
        }
        if (ScriptBanner.bannerView != null) Console.WriteLine("banner: " + (ScriptBanner.bannerView.visible ? "shown" : "hidden"));
    }
}
