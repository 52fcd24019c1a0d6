using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Movie reward ad: plays Welletec8ADV's reward video and reports each step to the source object
/// as a MovieRewardCallback message holding the status.
/// </summary>
public class AdfurikunMovieRewardUtility : MonoBehaviour
{
	public enum ADF_MovieStatus { NotPrepared, PrepareSuccess, StartPlaying, FinishedPlaying, FailedPlaying, AdClose }

	private GameObject srcObject;

	public void setMovieRewardSrcObject(GameObject obj)
	{
		srcObject = obj;
		Welletec8ADV.Instance.setRewardCallBack((message) => {
			if (srcObject != null) {
				srcObject.SendMessage("MovieRewardCallback", new ArrayList { Enum.Parse(typeof(ADF_MovieStatus), message) });
			}
		});
		Welletec8ADV.Instance.ReadyVideoAdReady();
	}

	public bool isPreparedMovieReward()
	{
		return Welletec8ADV.Instance.ReadyVideoAdIsReady();
	}

	public void playMovieReward()
	{
		Welletec8ADV.Instance.ReadyVideoAdShow(true);
	}
}
