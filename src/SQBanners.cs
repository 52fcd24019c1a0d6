/*
 * Displays one banner from a dictionary keyed "title", "image" and "url"; a click plays a sound
 * and opens that URL.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Utilities;

public class SQBanners : MonoBehaviour {
	public RawImage imgBanner;
	public Text txtTitle;

	private IDictionary _bannerData;

	public IDictionary BannerData {
		set {
			_bannerData = value;
			string title = _bannerData["title"] as string;
			string image = _bannerData["image"] as string;

			txtTitle.text = title;
			// The banner stays hidden until its texture finishes loading and the callback shows it
			// again.
			imgBanner.enabled = false;
			imgBanner.LoadingTexture(image, delegate() {
				imgBanner.enabled = true;
			});
		}
	}

	public void OnClickURL() {
		SoundManager.PlaySE("system_ok");

		string url = _bannerData["url"] as string;
		Application.OpenURL(url);
	}
}
