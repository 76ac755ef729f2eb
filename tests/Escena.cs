using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scenes and commands, from no stored prefs and no ads.</summary>
public abstract class Escena
{
    protected Escena()
    {
        File.Delete(PlayerPrefs.Archivo);
        ScriptBanner.bannerView = null;
        MainScript.interstitial = null;
        Host.Terminado = false;
        Escenas.Registrar();
    }

    protected static string Nivel => Application.loadedLevelName;
    protected static void Cargar(string escena)
    {
        Host.Cargar(escena);
        Host.Impreso.Clear();
    }
    protected static void Correr(params string[] comandos)
    {
        foreach (string comando in comandos) Programa.Comando(comando);
    }
    protected static T Uno<T>() => Host.Todos<T>().First();
    protected static GameObject Objeto(string nombre) => Host.Objetos.First(o => o.name == nombre);
    protected static List<GameObject> Cajas() => Host.Objetos.Where(o => o.name.EndsWith("(Clone)")).ToList();
    protected static int Veces(string linea) => Host.Impreso.Count(l => l == linea);

    /// <summary>From the main menu to difficulty selection, as a player who has played before.</summary>
    protected static void Dificultades()
    {
        PlayerPrefs.SetInt("hasPlayed", 1);
        Cargar("mainMenu");
        Correr("click irAJuego", "wait 0.3");
    }
}
