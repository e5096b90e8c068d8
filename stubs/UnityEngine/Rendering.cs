// Stand-in for the Unity engine's lights, materials, renderers, sound and GUI text: each keeps what
// it is given; a playing sound runs with the frames to the end of its clip. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Light : Behaviour
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Shader shader;

        public Material(Shader shader) { this.shader = shader; }

        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

        public Color GetColor(string propertyName)
        {
            Color color;
            colors.TryGetValue(propertyName, out color);
            return color;
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class AudioClip : Object
    {
        internal float length;

        // A silent clip of that many samples.
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        bool playing;

        public AudioClip clip;
        public bool mute;
        public float time;
        public bool isPlaying { get { return playing; } }

        public void Play()
        {
            time = 0;
            playing = clip != null;
        }

        public void Pause() { playing = false; }

        // Sound keeps to real time, paused game or not.
        internal void Advance()
        {
            if (!playing)
                return;
            time += Engine.step;
            if (time >= clip.length)
            {
                playing = false;
                time = 0;
            }
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }
}
