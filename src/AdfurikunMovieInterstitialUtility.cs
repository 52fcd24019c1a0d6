using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Movie interstitial ad: shows Welletec8ADV's interstitial and reports each step to the source
/// object as a MovieInterstitialCallback message holding the status.
/// </summary>
public class AdfurikunMovieInterstitialUtility : MonoBehaviour
{
	public enum ADF_MovieStatus { NotPrepared, PrepareSuccess, StartPlaying, FinishedPlaying, FailedPlaying, AdClose }

	private GameObject srcObject;

	public void setMovieInterstitialSrcObject(GameObject obj)
	{
		srcObject = obj;
		Welletec8ADV.Instance.setInterstitialCallBack((message) => {
			if (srcObject != null) {
				srcObject.SendMessage("MovieInterstitialCallback", new ArrayList { Enum.Parse(typeof(ADF_MovieStatus), message) });
			}
		});
	}

	/// <summary> Loads an interstitial when none is loaded, then tells whether one is ready </summary>
	public bool isPreparedMovieInterstitial()
	{
		Welletec8ADV.Instance.IntersAdReady();
		return Welletec8ADV.Instance.IntersAdIsReady();
	}

	public void playMovieInterstitial()
	{
		Welletec8ADV.Instance.IntersAdShow(true);
	}
}
