// Stand-in for the Unity engine: runtime services (Application, Time, Debug, PlayerPrefs, Input,
// Resources, WWW, asset types, yield instructions, attributes and small components). The device,
// the renderer and the Android bridge are not rebuilt: their answers come from Engine's settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum KeyCode { None = 0, Escape = 27 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		public static SystemLanguage systemLanguage { get { return Engine.Language; } }
		public static NetworkReachability internetReachability { get { return Engine.Reachability; } }
		public static string persistentDataPath { get { return Engine.DataPath; } }
		/// <summary>
		/// Gives the same folder as persistentDataPath, unlike Unity, where the two are separate
		/// folders.
		/// </summary>
		public static string dataPath { get { return Engine.DataPath; } }
		/// <summary>
		/// Fixed false even when platform reports an editor value, while Unity returns true in the
		/// editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static bool HasProLicense() { return false; }
		/// <summary>
		/// Only reported to Engine; nothing is opened, unlike Unity, which hands the URL to the
		/// system.
		/// </summary>
		public static void OpenURL(string url) { Engine.Report("[OpenURL] " + url); }
		public static void Quit()
		{
			Engine.Report("[Quit]");
			Engine.QuitRequested = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.DeltaTime; } }
		public static float time { get { return Engine.Time; } }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message)
		{
			Engine.Log.Add(message + "");
			if (Engine.Verbose) Console.WriteLine(message);
		}
		public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		/// <summary>
		/// Goes to the plain log, unlike Unity, which records it as a warning.
		/// </summary>
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message)
		{
			Engine.Errors.Add(message + "");
			Console.Error.WriteLine("[Error] " + message);
		}
		public static void LogException(Exception exception) { LogError(exception); }
	}

	/// <summary>Kept in PlayerPrefs.json in the data folder, written on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static string FilePath { get { return Path.Combine(Engine.DataPath, "PlayerPrefs.json"); } }

		internal static void Load()
		{
			values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
		}
		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(values)); }
		static void Set(string key, string value) { values[key] = value; Save(); }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
		public static void SetInt(string key, int value) { Set(key, "i" + value); }
		public static void SetString(string key, string value) { Set(key, "s" + value); }
		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out var v) && v[0] == 'i' ? int.Parse(v.Substring(1)) : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out var v) && v[0] == 's' ? v.Substring(1) : defaultValue;
		}
	}

	public static class Input
	{
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
		/// <summary>The player lets go of a key; scripts see it during the next frame.</summary>
		public static void Release(KeyCode key) { pressed.Add(key); }
		internal static void BeginFrame()
		{
			released = pressed;
			pressed = new HashSet<KeyCode>();
		}
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed 1080 by 1920, unlike Unity, which reports the device's current resolution.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Stand-in phone"; } }
		public static string operatingSystem { get { return Engine.Platform + " (stand-in)"; } }
	}

	public static class Caching
	{
		/// <summary>
		/// Always true here; in Unity it is false until the cache system is initialised.
		/// </summary>
		public static bool ready { get { return true; } }
	}

	public static class GUI
	{
		public static Color color { get; set; }
		/// <summary>
		/// Draws nothing, unlike Unity's immediate-mode GUI.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public struct LayerMask
	{
		/// <summary>
		/// Layer names come from this fixed table rather than the project's tag and layer settings,
		/// so a layer defined only in the project is not found.
		/// </summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Spotlight", "Pickup" };
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			return Engine.Resources == null ? null : Engine.Resources(path, typeof(T)) as T;
		}
		public static ResourceRequest LoadAsync<T>(string path) where T : Object
		{
			// The asset is loaded synchronously before the request is returned, while Unity loads
			// it in the background; isDone still turns true only on the next frame.
			return new ResourceRequest { asset = Load<T>(path) };
		}
	}

	public static class ScreenCapture
	{
		/// <summary>The renderer is not rebuilt: the capture is a blank image of the screen's size.</summary>
		public static void CaptureScreenshot(string filename)
		{
			var path = Path.Combine(Engine.DataPath, filename);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, Texture2D.BlankPng(Screen.width, Screen.height));
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	public abstract class PropertyAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;
		public HeaderAttribute(string header) { this.header = header; }
	}

	// ---- yield instructions ----

	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	/// <summary>Finishes on the frame after it was made, unless the engine finishes it.</summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_Done;
		readonly int frame = Engine.Frame;
		public bool isDone { get { return m_Done || Engine.Frame > frame && !(this is SceneOperation); } }
		/// <summary>
		/// Only 0 or 1, unlike Unity, where progress rises during the load.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		/// <summary>
		/// Stored but ignored, unlike Unity, which uses it to order pending operations.
		/// </summary>
		public int priority { get; set; }
	}
	internal sealed class SceneOperation : AsyncOperation { }
	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}
	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	// ---- assets ----

	public class Texture : Object
	{
		internal int m_Width = 1, m_Height = 1;
		public int width { get { return m_Width; } }
		public int height { get { return m_Height; } }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { m_Width = width; m_Height = height; }

		/// <summary>Reads the size of a PNG image; other data gives an empty 1x1 texture.</summary>
		internal static Texture2D FromBytes(byte[] data)
		{
			bool png = data != null && data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
			return png ? new Texture2D(BigEndian(data, 16), BigEndian(data, 20)) : new Texture2D(1, 1);
		}
		static int BigEndian(byte[] d, int i) { return d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]; }

		/// <summary>A valid, fully transparent PNG of the given size.</summary>
		internal static byte[] BlankPng(int width, int height)
		{
			var raw = new byte[(width * 4 + 1) * height];
			var packed = new MemoryStream();
			using (var z = new System.IO.Compression.ZLibStream(packed, System.IO.Compression.CompressionLevel.Fastest)) z.Write(raw, 0, raw.Length);
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", Be(width).Concat(Be(height)).Concat(new byte[] { 8, 6, 0, 0, 0 }).ToArray());
			Chunk(png, "IDAT", packed.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}
		static byte[] Be(int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
		static void Chunk(Stream s, string type, byte[] data)
		{
			var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			s.Write(Be(data.Length));
			s.Write(body);
			uint crc = 0xFFFFFFFF;
			foreach (var b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
			}
			s.Write(Be((int)~crc));
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		/// <summary>
		/// The rect and pivot are ignored, and the sprite takes the texture's name, unlike Unity,
		/// which cuts the sprite from that rect around that pivot.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, name = texture.name }; }
		internal static Sprite Blank(string name) { return new Sprite { texture = new Texture2D(1, 1), name = name }; }
	}

	/// <summary>A bundle is the list of its asset names; every asset is a blank placeholder sprite.</summary>
	public class AssetBundle : Object
	{
		readonly HashSet<string> assets;
		internal AssetBundle(string name, IEnumerable<string> assetNames)
		{
			this.name = name;
			assets = new HashSet<string>(assetNames);
		}
		public T LoadAsset<T>(string name) where T : Object
		{
			return assets.Contains(name) && typeof(T).IsAssignableFrom(typeof(Sprite)) ? Sprite.Blank(name) as T : null;
		}
		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
		{
			return new AssetBundleRequest { asset = LoadAsset<T>(name) };
		}
	}

	/// <summary>Fetches for real: file:// URLs from disk, http(s) URLs from Engine.ServerRoot (a folder,
	/// or a server on this machine) which stands in for the game's fixed servers.</summary>
	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly int frame = Engine.Frame;
		public string url { get; private set; }
		public byte[] bytes { get; private set; }
		public string error { get; private set; }
		public string text { get { return bytes == null ? string.Empty : Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return Texture2D.FromBytes(bytes); } }
		public bool isDone { get { return Engine.Frame > frame; } }
		public override bool keepWaiting { get { return !isDone; } }

		public WWW(string url)
		{
			this.url = url;
			// The whole fetch runs synchronously here and blocks the caller, while Unity downloads
			// in the background; a failure's message ends up in error, as in Unity.
			try { bytes = Fetch(url); }
			catch (Exception e) { error = e.Message; }
		}

		static byte[] Fetch(string url)
		{
			if (url.StartsWith("file://")) return File.ReadAllBytes(url.Substring(7));
			if (Engine.Reachability == NetworkReachability.NotReachable) throw new IOException("Cannot resolve destination host");
			var uri = new Uri(url);
			var root = Engine.ServerRoot;
			if (root.StartsWith("http://") || root.StartsWith("https://"))
			{
				var response = client.GetAsync(root.TrimEnd('/') + "/" + uri.Host + uri.PathAndQuery).Result;
				if (!response.IsSuccessStatusCode) throw new IOException((int)response.StatusCode + " " + response.ReasonPhrase);
				return response.Content.ReadAsByteArrayAsync().Result;
			}
			var path = Path.Combine(root, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
			if (!File.Exists(path)) throw new IOException("404 Not Found");
			return File.ReadAllBytes(path);
		}

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	// ---- small components ----

	public class Camera : Behaviour
	{
		public float depth { get; set; }
	}
	public class Animator : Behaviour { }
	public class Renderer : Component { }
	public class SpriteRenderer : Renderer
	{
		[SerializeField] Color m_Color = Color.white;
		public Color color { get { return m_Color; } set { m_Color = value; } }
	}
	public class ParticleSystem : Component
	{
		/// <summary>
		/// Does nothing, unlike Unity, which starts emitting particles.
		/// </summary>
		public void Play() { }
	}

	/// <summary>The Android Java bridge is not there: calls do nothing and reads give defaults.</summary>
	public class AndroidJavaObject
	{
		public void CallStatic(string methodName, params object[] args) { }
		public T GetStatic<T>(string fieldName) { return default(T); }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok }
	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			// Only logged and always answered Ok, while Unity sends the event to its analytics
			// service.
			Debug.Log("[Analytics] " + customEventName + " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)));
			return AnalyticsResult.Ok;
		}
	}
}
