// A plain stand-in for the Unity engine: the scene and its frame loop, for the host that plays it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly List<(MonoBehaviour behaviour, string method, int frame)> invokes = new List<(MonoBehaviour, string, int)>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>
        /// Empties the scene, its pending invokes and contacts, the keys held and the clock, before a level is built.
        /// </summary>
        public static void Clear()
        {
            scene.Clear();
            destroyed.Clear();
            invokes.Clear();
            contacts.Clear();
            Input.held.Clear();
            Input.heldLastFrame.Clear();
            Time.frameCount = 0;
        }

        public static void Frame()
        {
            var behaviours = Components<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in behaviours)
                behaviour.Send("FixedUpdate");
            PhysicsStep();
            foreach (var behaviour in behaviours)
                behaviour.Send("Update");
            var due = invokes.FindAll(i => i.frame <= Time.frameCount);
            invokes.RemoveAll(due.Contains);
            foreach (var invoke in due)
                invoke.behaviour.Send(invoke.method);
            scene.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            Input.heldLastFrame.Clear();
            Input.heldLastFrame.UnionWith(Input.held);
            Time.frameCount++;
        }

        static IEnumerable<T> Components<T>() => scene.SelectMany(o => o.components.OfType<T>());

        static void PhysicsStep()
        {
            float dt = Time.fixedDeltaTime;
            foreach (var body in Components<Rigidbody2D>())
            {
                if (body.bodyType == RigidbodyType2D.Dynamic)
                    body.velocity = (Vector3)body.velocity + (body.force + new Vector3(0, -9.81f * body.gravityScale, 0)) * dt;
                body.force = new Vector3(0, 0, 0);
                body.transform.position += body.velocity * dt;
            }

            var boxes = Components<BoxCollider2D>().Where(c => c.enabled).ToList();
            var touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if ((boxes[i].GetComponent<Rigidbody2D>() != null || boxes[j].GetComponent<Rigidbody2D>() != null) && Overlap(boxes[i].transform, boxes[j].transform))
                        touching.Add((boxes[i], boxes[j]));
            var begun = touching.Where(pair => !contacts.Contains(pair)).ToList();
            contacts = touching;
            foreach (var (a, b) in begun)
            {
                if (a.isTrigger || b.isTrigger)
                {
                    SendAll(a, "OnTriggerEnter2D", b);
                    SendAll(b, "OnTriggerEnter2D", a);
                }
                else if (IsDynamic(a) || IsDynamic(b))
                {
                    SendAll(a, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    SendAll(b, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
        }

        /// <summary>
        /// Each box is 1 x 1 scaled by its object's absolute localScale, centred on its position.
        /// </summary>
        static bool Overlap(Transform a, Transform b)
        {
            return Mathf.Abs(a.position.x - b.position.x) * 2 < Mathf.Abs(a.localScale.x) + Mathf.Abs(b.localScale.x)
                && Mathf.Abs(a.position.y - b.position.y) * 2 < Mathf.Abs(a.localScale.y) + Mathf.Abs(b.localScale.y);
        }

        static bool IsDynamic(Component collider) => collider.GetComponent<Rigidbody2D>()?.bodyType == RigidbodyType2D.Dynamic;

        static void SendAll(Component target, string message, object argument)
        {
            foreach (var behaviour in target.gameObject.components.OfType<MonoBehaviour>().ToList())
                behaviour.Send(message, argument);
        }
    }
}
