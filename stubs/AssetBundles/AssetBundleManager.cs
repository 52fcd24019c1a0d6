// Stand-in for Unity's AssetBundleManager sample (namespace AssetBundles) with the project's
// LoadingManifestAssetBundles/LoadingAssetBundle additions. Served as text: the manifest lists one
// bundle name per line, each bundle lists one asset name per line.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundles
{
	public class AssetBundleLoadOperation : IEnumerator
	{
		public object Current => null;

		/// <summary>
		/// Always false, so a coroutine yielding this operation resumes at once. The sample's
		/// operation keeps yielding until it is done.
		/// </summary>
		public bool MoveNext() => false;

		public void Reset()
		{
		}
	}

	public class AssetBundleLoadManifestOperation : AssetBundleLoadOperation
	{
	}

	public class LoadedAssetBundle
	{
		public AssetBundle m_AssetBundle;

		internal LoadedAssetBundle(AssetBundle assetBundle)
		{
			m_AssetBundle = assetBundle;
		}
	}

	public static class Utility
	{
		/// <summary>
		/// Only "iOS" or "Android". The sample also names other platforms, such as Windows, OSX and
		/// WebGL.
		/// </summary>
		public static string GetPlatformName() => Application.platform == RuntimePlatform.IPhonePlayer ? "iOS" : "Android";
	}

	public class AssetBundleManager : MonoBehaviour
	{
		static string baseURL = "";
		static AssetBundleManager host;
		static readonly Dictionary<string, LoadedAssetBundle> loaded = new Dictionary<string, LoadedAssetBundle>();
		static readonly Dictionary<string, string> errors = new Dictionary<string, string>();
		static readonly Dictionary<string, Action<AssetBundle>> waiting = new Dictionary<string, Action<AssetBundle>>();

		static AssetBundleManager Host
		{
			get
			{
				if (host == null)
				{
					// A new host means a new run of the game: nothing is loaded yet.
					loaded.Clear();
					errors.Clear();
					waiting.Clear();
					var go = new GameObject("AssetBundleManager");
					DontDestroyOnLoad(go);
					host = go.AddComponent<AssetBundleManager>();
				}
				return host;
			}
		}

		public static void SetSourceAssetBundleDirectory(string relativePath)
		{
			baseURL = relativePath;
		}

		public static void SetSourceAssetBundleURL(string absolutePath)
		{
			baseURL = absolutePath + Utility.GetPlatformName() + "/";
		}

		public static AssetBundleLoadManifestOperation Initialize()
		{
			// Only creates the host. The sample loads the platform manifest bundle here.
			_ = Host;
			return new AssetBundleLoadManifestOperation();
		}

		public static LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, out string error)
		{
			errors.TryGetValue(assetBundleName, out error);
			// Dependencies are not checked. In the sample, a bundle counts as loaded only once its
			// dependencies are.
			return loaded.TryGetValue(assetBundleName, out var bundle) ? bundle : null;
		}

		public static void LoadingManifestAssetBundles(Action<float> progress, Action completion, Action failed)
		{
			Host.StartCoroutine(LoadAll(progress, completion, failed));
		}

		public static void LoadingAssetBundle(string assetBundleName, Action<AssetBundle> completion)
		{
			if (loaded.TryGetValue(assetBundleName, out var bundle))
			{
				completion?.Invoke(bundle.m_AssetBundle);
				return;
			}
			if (waiting.TryGetValue(assetBundleName, out var others))
			{
				waiting[assetBundleName] = others + completion;
				return;
			}
			waiting[assetBundleName] = completion;
			Host.StartCoroutine(LoadOne(assetBundleName));
		}

		static IEnumerator LoadAll(Action<float> progress, Action completion, Action failed)
		{
			var manifest = new WWW(baseURL + Utility.GetPlatformName());
			yield return manifest;
			if (manifest.error != null)
			{
				failed?.Invoke();
				yield break;
			}
			var names = Lines(manifest.text);
			for (int i = 0; i < names.Length; i++)
			{
				if (!loaded.ContainsKey(names[i]))
				{
					var www = new WWW(baseURL + names[i]);
					yield return www;
					if (!Store(names[i], www))
					{
						failed?.Invoke();
						yield break;
					}
				}
				progress?.Invoke((i + 1f) / names.Length);
			}
			completion?.Invoke();
		}

		static IEnumerator LoadOne(string assetBundleName)
		{
			var www = new WWW(baseURL + assetBundleName);
			yield return www;
			waiting.Remove(assetBundleName, out var completion);
			if (Store(assetBundleName, www))
				completion?.Invoke(loaded[assetBundleName].m_AssetBundle);
		}

		static bool Store(string assetBundleName, WWW www)
		{
			if (www.error != null)
			{
				errors[assetBundleName] = www.error;
				Debug.LogError("AssetBundle " + assetBundleName + ": " + www.error);
				return false;
			}
			errors.Remove(assetBundleName);
			if (!loaded.ContainsKey(assetBundleName))
				loaded[assetBundleName] = new LoadedAssetBundle(new AssetBundle(assetBundleName, Lines(www.text)));
			return true;
		}

		static string[] Lines(string text) => text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	}
}
