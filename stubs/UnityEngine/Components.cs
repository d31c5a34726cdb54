// Stand-in for the Unity engine: renderers, sound, animation, camera and physics. Where the engine
// would play a sound, run an animation or open a page, it prints one line instead.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Collider : Component
    {
    }

    // A box of its object's localScale about its position.
    public class BoxCollider : Collider
    {
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound " + name);
        }

        public void Pause()
        {
            isPlaying = false;
            Console.WriteLine("pause " + name);
        }
    }

    public class Animation : Component
    {
        // Each clip is given as the position its object ends at.
        public readonly List<(string name, Vector3 end)> clips = new List<(string, Vector3)>();

        public void Play() => Play(clips[0].name);

        public void Play(string clip)
        {
            Console.WriteLine("animation " + name + " " + clip);
            transform.position = clips.Find(c => c.name == clip).end;
        }
    }

    // An orthographic camera looking straight down (-y): screen x runs along world x, screen y along
    // world z.
    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main => GameObject.live.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        private float unita => 2 * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unita, c.y - p.z, c.z + (p.y - Screen.height / 2f) * unita);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(Screen.width / 2f + (p.x - c.x) / unita, Screen.height / 2f + (p.z - c.z) / unita, c.y - p.y);
        }

        public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = ScreenToWorldPoint(new Vector3(p.x, p.y, 0)) };
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        // The nearest box below the ray's origin within the distance, met at its top face.
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            var o = ray.origin;
            hit = new RaycastHit
            {
                collider = (from g in GameObject.live
                            let box = g.GetComponent<BoxCollider>()
                            let p = g.transform.position
                            let s = g.transform.localScale
                            let d = o.y - p.y - s.y / 2
                            where box != null && Math.Abs(o.x - p.x) <= s.x / 2 && Math.Abs(o.z - p.z) <= s.z / 2 && d >= 0 && d <= distance
                            orderby d
                            select box).FirstOrDefault()
            };
            return hit.collider != null;
        }
    }
}
