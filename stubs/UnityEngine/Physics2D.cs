// Stand-in for the Unity engine: colliders, the contact argument, RaycastAll and the layer table.
// There is no physics simulation: the host sends the contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Component
    {
    }

    /// <summary>
    /// An axis-aligned box of that size, centred on its transform.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
    }

    public class Rigidbody2D : Component
    {
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Every active box that the segment from origin along direction (a unit vector) for
        /// distance crosses, nearest first.
        /// </summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
        {
            List<(float enter, BoxCollider2D box)> hits = new List<(float, BoxCollider2D)>();
            foreach (GameObject o in GameObject.scene.Where(o => o.activeInHierarchy))
            {
                foreach (BoxCollider2D box in o.components.OfType<BoxCollider2D>())
                {
                    Vector2 centre = box.transform.position;
                    float enter = 0f, exit = distance;
                    if (Clip(origin.x, direction.x, centre.x, box.size.x, ref enter, ref exit)
                        && Clip(origin.y, direction.y, centre.y, box.size.y, ref enter, ref exit))
                    {
                        hits.Add((enter, box));
                    }
                }
            }
            return hits.OrderBy(h => h.enter).Select(h => new RaycastHit2D { collider = h.box }).ToArray();
        }

        // Narrows [enter, exit] to the part of the segment inside the box along one axis.
        static bool Clip(float start, float step, float centre, float size, ref float enter, ref float exit)
        {
            float low = centre - size / 2f - start, high = centre + size / 2f - start;
            if (step == 0f)
            {
                return low <= 0f && high >= 0f;
            }
            enter = Math.Max(enter, Math.Min(low / step, high / step));
            exit = Math.Min(exit, Math.Max(low / step, high / step));
            return enter <= exit;
        }
    }

    public static class LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int> { ["Default"] = 0, ["Ground"] = 8 };

        public static int NameToLayer(string layerName) => layers.TryGetValue(layerName, out int layer) ? layer : -1;
    }
}
