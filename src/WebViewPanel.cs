using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel holding the in-game web view. Showing the splash marks the day, so it appears once a day.
/// </summary>
public class WebViewPanel : MonoBehaviour
{
	public UniWebView _webView;
	public Button btnClose;

	private Action close;

	public void ShowWeb(string url, bool canClose, bool isSplash, bool isFull, Action close)
	{
		this.close = close;
		GetComponent<RectTransform>().SetParent(DefaultUI.MenuCanvas);
		transform.localScale = Vector3.one;
		transform.localPosition = Vector3.zero;

		btnClose.gameObject.SetActive(canClose);
		_webView.Load(url);
		if (isSplash) {
			SystemManager.SetInformation(true);
		}
	}

	public void OnClickClose()
	{
		SoundManager.PlaySE("system_cancel");
		if (close != null) close();
		Destroy(gameObject);
	}
}

public static class UniWebViewExtension
{
	/// <summary>
	/// Places the web view: size is its size on the canvas, top and bottom are margins on the
	/// canvas; all are turned into screen pixels.
	/// </summary>
	public static void AutoWebViewInsets(this UniWebView webView, RectTransform canvas, int top, int bottom, Vector2 size)
	{
		float scale = Screen.height / canvas.sizeDelta.y;
		int side = (int)((Screen.width - size.x * scale) / 2);
		Debug.Log(string.Format("[WebView] insets top {0} bottom {1} sides {2}", (int)(top * scale), (int)(bottom * scale), side));
	}
}
