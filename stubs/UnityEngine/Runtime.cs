// Stand-in for the rest of the Unity engine that the scripts call (UnityEngine): PlayerPrefs, math and
// graphics values, textures, audio, canvas groups, inspector attributes, JsonUtility, WWW and the Android
// Java bridge. Not Unity: plain working replacements, written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Kept in memory. When the environment variable PLAYERPREFS_FILE names a file, it is read at first use
    /// (lines Key=Value) and written by Save, which Application.Quit calls, as Unity saves on quit.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"); }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (FilePath != null && File.Exists(FilePath))
                    {
                        foreach (string[] pair in File.ReadAllLines(FilePath).Select(l => l.Split('=')).Where(p => p.Length == 2))
                        {
                            values[pair[0].Trim()] = int.Parse(pair[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void Save()
        {
            if (FilePath != null)
            {
                File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
            }
        }

        internal static void Clear()
        {
            values = null;
        }
    }

    public static class Mathf
    {
        public static float MoveTowards(float current, float target, float maxDelta)
        {
            if (Math.Abs(target - current) <= maxDelta)
            {
                return target;
            }
            return current + Math.Sign(target - current) * maxDelta;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed values that any code may overwrite, whereas Unity's Screen.width and
        /// Screen.height are read-only and report the real window size.
        /// </summary>
        public static int width = 720;
        public static int height = 1280;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1, 1, 1); }
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum TextureFormat
    {
        RGB24
    }

    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }

        /// <summary>
        /// format and mipChain are ignored and no pixel storage is made, unlike in Unity's texture.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGB24, bool mipChain = true)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>Reads the screen; as in Unity, only while the frame is being drawn (after WaitForEndOfFrame).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            if (!Engine.inEndOfFrame)
            {
                Debug.LogError("ReadPixels was called to read pixels from system frame buffer, while not inside drawing frame.");
                return;
            }
            // Only the requested size is logged; unlike Unity, no pixels are copied into the
            // texture at destX, destY.
            Debug.Log("Texture2D read " + source.width + "x" + source.height + " pixels of the screen");
        }

        public void Apply()
        {
        }

        /// <summary>A texture of a PNG's size, read from its header; other bytes give Unity's 8x8 error texture.</summary>
        internal static Texture2D FromPng(byte[] bytes)
        {
            bool png = bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
            return png ? new Texture2D(BigEndian(bytes, 16), BigEndian(bytes, 20)) : new Texture2D(8, 8);
        }

        static int BigEndian(byte[] bytes, int at)
        {
            return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        /// <summary>
        /// The texture and pivot are ignored; only the rect is kept.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect };
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
            Debug.Log("AudioSource plays " + (clip == null ? "nothing" : clip.name));
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public class TextAreaAttribute : Attribute
    {
    }

    public static class JsonUtility
    {
        /// <summary>Fills the type's public fields from the JSON keys of the same names; bad JSON throws.</summary>
        public static T FromJson<T>(string json)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message);
            }
        }
    }

    /// <summary>A GET of an http(s) address, or a read of a file:// address, started at once.</summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        readonly Task<byte[]> download;

        public WWW(string url)
        {
            download = Task.Run(() => Fetch(url));
        }

        static async Task<byte[]> Fetch(string url)
        {
            Uri uri = new Uri(url);
            if (uri.IsFile)
            {
                return await File.ReadAllBytesAsync(uri.LocalPath);
            }
            HttpResponseMessage response = await http.GetAsync(uri);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsByteArrayAsync();
        }

        public bool isDone
        {
            get { return download.IsCompleted; }
        }

        public byte[] bytes
        {
            get { return download.IsCompletedSuccessfully ? download.Result : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public string error
        {
            get { return download.IsFaulted ? download.Exception.InnerException.Message : null; }
        }

        public Texture2D texture
        {
            get { return Texture2D.FromPng(bytes); }
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        readonly string className;

        /// <summary>
        /// Only the name is kept and args are ignored, so no Java object is created as Unity's
        /// constructor does.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public override string ToString()
        {
            return className;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Reaches the stand-in class whose full C# name is the Java class's name.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly Type type;

        public AndroidJavaClass(string className) : base(className)
        {
            // Finds the name as a C# type in any loaded assembly and takes the first match,
            // instead of looking it up through the Java VM as Unity does.
            type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                throw new Exception("java.lang.ClassNotFoundException: " + className);
            }
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)type.GetField(fieldName).GetValue(null);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            type.GetMethod(methodName).Invoke(null, args);
        }
    }
}
