using System;
using UnityEngine;
using UnityEngine.UI;
using Google2u;

/// <summary>
/// Panel with a tip from the Tips table. The PR panel comes first; the tips panel after it marks
/// the day, so both are shown once a day.
/// </summary>
public class TipsViewPanel : MonoBehaviour
{
	public Text txtTips;
	public Action Close;

	public void Show(RectTransform parent, bool isPR)
	{
		GetComponent<RectTransform>().SetParent(parent);
		transform.localScale = Vector3.one;
		transform.localPosition = Vector3.zero;

		var tips = Tips.Instance.Rows;
		txtTips.text = tips[UnityEngine.Random.Range(0, tips.Count)]._Value;
		if (!isPR) {
			SystemManager.SetTipsCheck(true);
		}
	}

	public void OnClickClose()
	{
		SoundManager.PlaySE("system_cancel");
		if (Close != null) Close();
		Destroy(gameObject);
	}
}
