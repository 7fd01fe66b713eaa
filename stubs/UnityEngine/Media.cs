// Stand-in for Unity's components and assets that the scripts touch: Animator takes its calls (no
// animation runs), Animation and AudioSource keep their play state (no sound), AudioClip
// and Font are blank named assets, Collider/BoxCollider feed Engine's overlap test, and Texture2D
// holds pixels (the screen it reads is blank: the renderer is not rebuilt) and encodes PNG through
// the BigGustave package.
using System.IO;
using BigGustave;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
        public void SetBool(string name, bool value) { }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public bool Play() { isPlaying = true; return true; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioClip : Object { }

    public class Font : Object { }

    public class Collider : Component
    {
        public bool enabled = true;

        internal virtual Vector3 Size { get { return Vector3.one; } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        internal override Vector3 Size { get { return size; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public enum TextureFormat { RGB24, RGBA32 }

    public class Texture2D : Object
    {
        readonly Color[] pixels;

        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = Color.white;
        }

        /// <summary>Reads the screen, which is blank (black) here, into the texture at (x, y).</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            for (int y = 0; y < (int)source.height && destY + y < height; y++)
                for (int x = 0; x < (int)source.width && destX + x < width; x++)
                    pixels[(destY + y) * width + destX + x] = new Color(0, 0, 0);
        }

        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            PngBuilder builder = PngBuilder.Create(width, height, true);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    Color c = pixels[(height - 1 - y) * width + x];
                    builder.SetPixel(new Pixel((byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255), (byte)(c.a * 255), false), x, y);
                }
            using (MemoryStream stream = new MemoryStream())
            {
                builder.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
