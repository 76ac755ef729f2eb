// Stand-in for the game engine (its 4.x scripting API, namespace UnityEngine): only the members that
// src/ calls, plus the host side that example/ and tests/ drive (Host: frames, scenes by name, input).
// No renderer; the physics is in Physics2D.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// The original is cast to GameObject, so only a GameObject can be instantiated here,
        /// unlike Unity, which also clones a component together with its object.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject molde = (GameObject)original, copia = new GameObject(molde.name + "(Clone)");
            foreach (Component c in molde.componentes) copia.Agregar(c.Clonar());
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return copia;
        }
        /// <summary>
        /// The cast to GameObject means destroying a component throws here, unlike Unity, which
        /// removes just that component.
        /// </summary>
        public static void Destroy(Object obj) => Host.destruir.Add((GameObject)obj);
        public static T FindObjectOfType<T>() => Host.Todos<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        static int cuenta;
        public readonly int id = ++cuenta;
        internal readonly List<Component> componentes = new List<Component>();
        public Transform transform { get; }

        /// <summary>A prefab is made with enEscena false: kept out of the scene until instantiated.</summary>
        public GameObject(string name, bool enEscena = true)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (enEscena) Host.Objetos.Add(this);
        }
        public T AddComponent<T>() where T : Component, new() => (T)Agregar(new T());
        internal Component Agregar(Component c)
        {
            c.gameObject = this;
            componentes.Add(c);
            return c;
        }
        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Clonar() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool iniciado;

        /// <summary>Calls the message by name, private ones too, with its argument where it takes one.</summary>
        internal void Enviar(string mensaje, object argumento = null)
        {
            MethodInfo m = GetType().GetMethod(mensaje, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            m?.Invoke(this, m.GetParameters().Length == 1 ? new[] { argumento } : null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// Only z turns here; x and y are ignored, unlike Unity, which turns about all three axes.
        /// </summary>
        public void Rotate(float x, float y, float z) => rotation.grados += z;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2();
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float f) => new Vector2(a.x * f, a.y * f);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    /// <summary>Only a turn about z, in degrees.</summary>
    public struct Quaternion
    {
        public float grados;
        public static Quaternion identity => new Quaternion();
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            double r = q.grados * Math.PI / 180;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();
        public static int Range(int min, int max) => azar.Next(min, max);
    }

    public static class Time
    {
        /// <summary>
        /// Always 0.02 seconds here, in every callback, unlike Unity, where in Update it is the
        /// real time of the last frame.
        /// </summary>
        public static float deltaTime => Host.Paso;
    }

    /// <summary>Orthographic, looking at its own x and y; pixels count from the bottom left.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 10;
        public int pixelWidth = 480, pixelHeight = 800;
        /// <summary>
        /// Here this is the first Camera of the scene, whatever its tag, unlike Unity, which picks
        /// the enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => FindObjectOfType<Camera>();
        float MedioAncho => orthographicSize * pixelWidth / pixelHeight;
        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            transform.position.x + (p.x / pixelWidth - 0.5f) * 2 * MedioAncho,
            transform.position.y + (p.y / pixelHeight - 0.5f) * 2 * orthographicSize, p.z);
        public Vector3 WorldToViewportPoint(Vector3 p) => new Vector3(
            (p.x - transform.position.x) / (2 * MedioAncho) + 0.5f,
            (p.y - transform.position.y) / (2 * orthographicSize) + 0.5f, p.z);
    }

    /// <summary>A blank placeholder: only its name.</summary>
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Prints the clip's name instead of playing it.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Host.Imprimir("sound: " + clip.name);
    }

    /// <summary>A blank placeholder: only a colour.</summary>
    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1);
    }

    /// <summary>Kept in a text file in the working folder, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        public const string Archivo = "PlayerPrefs.txt";
        static Dictionary<string, string> Leer() => File.Exists(Archivo)
            ? File.ReadAllLines(Archivo).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();
        /// <summary>
        /// Each set rewrites the file at once, unlike Unity, which writes PlayerPrefs to disk on
        /// Save or on quitting.
        /// </summary>
        static void Guardar(string key, string value)
        {
            Dictionary<string, string> valores = Leer();
            valores[key] = value;
            File.WriteAllLines(Archivo, valores.Select(p => p.Key + "=" + p.Value));
        }
        public static int GetInt(string key) => int.TryParse(GetString(key), out int n) ? n : 0;
        public static void SetInt(string key, int value) => Guardar(key, value.ToString());
        public static string GetString(string key) => Leer().GetValueOrDefault(key, "");
        public static void SetString(string key, string value) => Guardar(key, value);
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) => Host.siguiente = name;
        /// <summary>
        /// Prints the address instead of opening it.
        /// </summary>
        public static void OpenURL(string url) => Host.Imprimir("open: " + url);
        public static void Quit()
        {
            Host.Imprimir("quit");
            Host.Terminado = true;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { Escape }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    /// <summary>Set by the host for one frame: finger 0, a second finger's drag, the back key.</summary>
    public static class Input
    {
        static readonly List<Touch> toques = new List<Touch>();
        static bool escape;
        public static int touchCount => toques.Count;
        public static Touch GetTouch(int index) => toques[index];
        /// <summary>
        /// The key is ignored: any KeyCode reads the back key, unlike Unity, which checks the key
        /// that is given.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => escape;

        public static void Tocar(TouchPhase fase, Vector2 pixel)
        {
            if (toques.Count == 0) toques.Add(new Touch());
            toques[0] = new Touch { phase = fase, position = pixel };
        }
        public static void Girar(Vector2 arrastre) =>
            toques.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = arrastre });
        public static void PulsarEscape() => escape = true;

        /// <summary>After a frame: a Began or Moved touch stays as Stationary, an Ended or Canceled one is gone.</summary>
        internal static void Avanzar()
        {
            escape = false;
            if (toques.Count > 1) toques.RemoveRange(1, toques.Count - 1);
            if (toques.Count == 0) return;
            if (toques[0].phase >= TouchPhase.Ended) toques.Clear();
            else toques[0] = new Touch { phase = TouchPhase.Stationary, position = toques[0].position };
        }
    }

    /// <summary>The host side: scenes by name, the objects of the loaded one, and its frames.</summary>
    public static class Host
    {
        public const float Paso = 0.02f;
        public static readonly List<GameObject> Objetos = new List<GameObject>();
        /// <summary>Every line printed by a stand-in, in order.</summary>
        public static readonly List<string> Impreso = new List<string>();
        public static bool Terminado;
        static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();
        internal static readonly HashSet<GameObject> destruir = new HashSet<GameObject>();
        internal static string siguiente;

        public static void Registrar(string escena, Action armar) => escenas[escena] = armar;
        public static void Cargar(string escena)
        {
            Objetos.Clear();
            destruir.Clear();
            Physics2D.contactos.Clear();
            siguiente = null;
            Application.loadedLevelName = escena;
            escenas[escena]();
        }
        public static void Imprimir(string linea)
        {
            Impreso.Add(linea);
            Console.WriteLine(linea);
        }
        public static List<T> Todos<T>() => Objetos.SelectMany(o => o.componentes).OfType<T>().ToList();

        /// <summary>
        /// FixedUpdate and the physics step run exactly once per frame here, unlike Unity, where
        /// their count per frame follows the real time that has passed.
        /// </summary>
        public static void Cuadro()
        {
            foreach (MonoBehaviour s in Todos<MonoBehaviour>().Where(s => !s.iniciado))
            {
                s.iniciado = true;
                s.Enviar("Start");
            }
            Enviar("FixedUpdate");
            Physics2D.Paso();
            Enviar("Update");
            Enviar("LateUpdate");
            Enviar("OnGUI");
            Objetos.RemoveAll(destruir.Contains);
            destruir.Clear();
            Input.Avanzar();
            if (siguiente != null) Cargar(siguiente);
        }
        static void Enviar(string mensaje)
        {
            foreach (MonoBehaviour s in Todos<MonoBehaviour>().Where(s => s.iniciado)) s.Enviar(mensaje);
        }
        public static void Correr(float segundos)
        {
            for (int i = 0; i < Math.Round(segundos / Paso) && !Terminado; i++) Cuadro();
        }
    }
}
