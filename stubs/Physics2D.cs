// Stand-in for the game engine's 2D physics (namespace UnityEngine): not a real physics engine. Bodies
// fall under gravity and move by their velocity; colliders are boxes whose turns are ignored. A body that
// would start to overlap a solid collider stays where it was with its velocity zeroed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float gravityScale = 1;
        public Vector2 position { get => transform.position; set => transform.position = value; }
        public float rotation { get => transform.rotation.grados; set => transform.rotation.grados = value; }
        public void AddTorque(float torque) => angularVelocity += torque;
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>Each moving collider with those it overlaps, so that a contact is told once.</summary>
        internal static readonly HashSet<(Collider2D, Collider2D)> contactos = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>Only the point test that the scripts make: the collider that holds the origin.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = Host.Todos<Collider2D>().FirstOrDefault(c => Solapa(c, origin, Vector2.zero)) };

        static bool Solapa(Collider2D c, Vector2 centro, Vector2 tamaño)
        {
            Vector2 p = c.transform.position;
            return Math.Abs(p.x - centro.x) * 2 < c.size.x + tamaño.x && Math.Abs(p.y - centro.y) * 2 < c.size.y + tamaño.y;
        }

        /// <summary>One step: moves each body, then sends OnCollisionEnter2D or OnTriggerEnter2D to the
        /// scripts of both objects of each contact that begins.</summary>
        internal static void Paso()
        {
            foreach (Rigidbody2D rb in Host.Todos<Rigidbody2D>())
            {
                rb.velocity += new Vector2(0, -9.81f * rb.gravityScale * Time.deltaTime);
                rb.rotation += rb.angularVelocity * Time.deltaTime;
                Vector2 nueva = rb.position + rb.velocity * Time.deltaTime;
                Collider2D c = rb.GetComponent<Collider2D>();
                if (c == null)
                {
                    rb.position = nueva;
                    continue;
                }
                List<Collider2D> otros = Host.Todos<Collider2D>().Where(o => o.gameObject != c.gameObject && Solapa(o, nueva, c.size)).ToList();
                if (!c.isTrigger && otros.Any(o => !o.isTrigger)) rb.velocity = Vector2.zero;
                else rb.position = nueva;
                contactos.RemoveWhere(k => k.Item1 == c && !otros.Contains(k.Item2));
                foreach (Collider2D o in otros.Where(o => contactos.Add((c, o))))
                {
                    string mensaje = c.isTrigger || o.isTrigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D";
                    Avisar(c, o, mensaje);
                    Avisar(o, c, mensaje);
                }
            }
        }

        static void Avisar(Collider2D a, Collider2D otro, string mensaje)
        {
            foreach (MonoBehaviour s in a.gameObject.componentes.OfType<MonoBehaviour>()) s.Enviar(mensaje, otro);
        }
    }
}
