// Stand-in for the Unity engine's cameras, sound, materials and UI (not Unity's code). Nothing is
// drawn or heard: each keeps the state the scripts set, so a host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true here until Stop is called, whereas in Unity it turns false once the
        /// clip finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public static class Shader
    {
        private static readonly List<string> names = new List<string>();

        public static int PropertyToID(string name)
        {
            if (!names.Contains(name)) names.Add(name);
            return names.IndexOf(name);
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();

        /// <summary>A material whose shader has the named texture properties.</summary>
        public Material(params string[] textureProperties)
        {
            foreach (string property in textureProperties) textures[Shader.PropertyToID(property)] = null;
        }

        public bool HasProperty(int id) { return textures.ContainsKey(id); }
        public void SetTexture(int id, Texture texture) { textures[id] = texture; }
        public Texture GetTexture(int id) { return textures[id]; }
    }

    public class ReflectionProbe : Behaviour
    {
        public Texture texture;
    }

    public class Renderer : Component
    {
        public Material[] materials = new Material[0];

        /// <summary>Fills result with the active reflection probes, nearest first.</summary>
        public void GetClosestReflectionProbes(List<Rendering.ReflectionProbeBlendInfo> result)
        {
            // Every active probe in the scene is listed, sorted by distance alone and without
            // blend weights. Unity lists only the probes whose volumes affect this renderer.
            result.Clear();
            foreach (Component c in Engine.components)
                if (c is ReflectionProbe probe && probe.gameObject.activeInHierarchy)
                    result.Add(new Rendering.ReflectionProbeBlendInfo { probe = probe });
            result.Sort((a, b) => Distance(a.probe).CompareTo(Distance(b.probe)));
        }

        private float Distance(ReflectionProbe probe)
        {
            return Vector3.Distance(transform.position, probe.transform.position);
        }
    }
}

namespace UnityEngine.Rendering
{
    public struct ReflectionProbeBlendInfo
    {
        public ReflectionProbe probe;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
        public Sprite sprite;
    }
}
