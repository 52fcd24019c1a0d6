// Stand-in for the Together/TGSDK (YoMob) ad SDK (namespace Together): one rewarded video at a
// time, played to its end over VideoSeconds; after it is shown the next one is preloaded.
using System;
using System.Collections;
using UnityEngine;

namespace Together
{
	public enum TGPayingUser
	{
		TGMediumPaymentUser
	}

	public static class TGSDK
	{
		public static Action<string> SDKInitFinishedCallback;
		public static Action<string> PreloadAdSuccessCallback;
		public static Action<string> PreloadAdFailedCallback;
		public static Action<string> CPAdLoadedCallback;
		public static Action<string> VideoAdLoadedCallback;
		public static Action<string> AdShowSuccessCallback;
		public static Action<string> AdShowFailedCallback;
		public static Action<string> AdCompleteCallback;
		public static Action<string> AdCloseCallback;
		public static Action<string> AdClickCallback;
		public static Action<string> AdRewardSuccessCallback;
		public static Action<string> AdRewardFailedCallback;

		public static float VideoSeconds = 1f;
		static bool videoLoaded;

		class Player : MonoBehaviour { }
		static Player player;

		public static void Initialize(string appid)
		{
			SDKInitFinishedCallback?.Invoke(appid);
		}

		public static void TagPayingUser(TGPayingUser user, string currency, float currentAmount, float totalAmount)
		{
		}

		public static void PreloadAd()
		{
			videoLoaded = true;
			PreloadAdSuccessCallback?.Invoke("");
			VideoAdLoadedCallback?.Invoke("");
		}

		public static bool CouldShowAd(string scene) => videoLoaded;

		public static void ShowAd(string scene)
		{
			if (!videoLoaded)
			{
				AdShowFailedCallback?.Invoke(scene);
				return;
			}
			videoLoaded = false;
			if (player == null)
			{
				player = new GameObject("TGSDK").AddComponent<Player>();
				UnityEngine.Object.DontDestroyOnLoad(player.gameObject);
			}
			player.StartCoroutine(Play(scene));
		}

		static IEnumerator Play(string scene)
		{
			Engine.Report("[Ad] video");
			AdShowSuccessCallback?.Invoke(scene);
			yield return new WaitForSeconds(VideoSeconds);
			AdCompleteCallback?.Invoke(scene);
			AdRewardSuccessCallback?.Invoke(scene);
			AdCloseCallback?.Invoke(scene);
			if (!videoLoaded)
				PreloadAd();
		}

		public static string GetCPImagePath(string scene) => null;

		public static void ShowCPView(string scene)
		{
		}

		public static void ReportCPClose(string scene)
		{
		}
	}
}
