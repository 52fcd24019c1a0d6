/*
 * Displays one app entry from a dictionary keyed "title", "icon" and "url", and opens that URL
 * when clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Utilities;

public class SQApps : MonoBehaviour {
	public Image imgAppIcon;
	public Text txtAppTitle;

	private IDictionary _appData;

	public IDictionary appData {
		set {
			_appData = value;
			string title = _appData["title"] as string;
			string image = _appData["icon"] as string;

			txtAppTitle.text = title;
			// The icon stays hidden until its texture finishes loading and the callback shows it
			// again.
			imgAppIcon.enabled = false;
			imgAppIcon.LoadingTexture(image, delegate() {
				imgAppIcon.enabled = true;
			});
		}
	}

	public void OnClickURL() {
		SoundManager.PlaySE("system_ok");

		string url = _appData["url"] as string;
		Application.OpenURL(url);
	}
}
