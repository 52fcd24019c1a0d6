// Stand-in for the InMobi Unity plugin (namespace InMobiAds.Api): a plain ad network whose ads
// load at once and show on the console; an interstitial is dismissed after AdSeconds.
using System;
using System.Collections;
using UnityEngine;

namespace InMobiAds.Api
{
	public class InMobiPlugin
	{
		public InMobiPlugin(string accountId)
		{
		}

		public void SetAge(int age)
		{
		}
	}

	public class BannerAd
	{
		bool shown;

		public BannerAd(string placementId, int width, int height, int position)
		{
		}

		public void LoadAd()
		{
			if (shown)
				return;
			shown = true;
			Engine.Report("[Ad] banner shown");
		}

		public void DestroyAd()
		{
			if (!shown)
				return;
			shown = false;
			Engine.Report("[Ad] banner hidden");
		}
	}

	public class InterstitialAd
	{
		public static float AdSeconds = 1f;
		class Player : MonoBehaviour { }
		static Player player;
		bool ready;

		public event EventHandler<EventArgs> OnAdLoadSucceeded;
		public event EventHandler<AdLoadFailedEventArgs> OnAdLoadFailed;
		public event EventHandler<EventArgs> OnAdDisplayed;
		public event EventHandler<EventArgs> OnAdDismissed;
		public event EventHandler<AdInteractionEventArgs> OnAdInteraction;
		public event EventHandler<EventArgs> OnUserLeftApplication;
		public event EventHandler<EventArgs> OnAdReceived;
		public event EventHandler<EventArgs> OnAdDisplayFailed;
		public event EventHandler<EventArgs> OnAdWillDisplay;

		public InterstitialAd(string placementId)
		{
		}

		/// <summary>
		/// Both load events fire inside this call, so a handler subscribed only after LoadAd hears
		/// neither; the real SDK reports a load later, once it has come over the network.
		/// </summary>
		public void LoadAd()
		{
			ready = true;
			OnAdLoadSucceeded?.Invoke(this, EventArgs.Empty);
			OnAdReceived?.Invoke(this, EventArgs.Empty);
		}

		public bool isReady() => ready;

		public void Show()
		{
			if (!ready)
			{
				OnAdDisplayFailed?.Invoke(this, EventArgs.Empty);
				return;
			}
			ready = false;
			if (player == null)
			{
				player = new GameObject("InMobi").AddComponent<Player>();
				UnityEngine.Object.DontDestroyOnLoad(player.gameObject);
			}
			player.StartCoroutine(Display());
		}

		IEnumerator Display()
		{
			OnAdWillDisplay?.Invoke(this, EventArgs.Empty);
			OnAdDisplayed?.Invoke(this, EventArgs.Empty);
			Engine.Report("[Ad] interstitial");
			yield return new WaitForSeconds(AdSeconds);
			OnAdDismissed?.Invoke(this, EventArgs.Empty);
		}
	}
}
