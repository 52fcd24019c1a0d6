// Stand-in for SocialConnector (global namespace, the project's variant with a completion): the
// device share sheet, reported on the console.
using System;
using UnityEngine;

public static class SocialConnector
{
	public static void Share(string text, string url, string textureUrl, Action completion)
	{
		Engine.Report("[Share] " + text + " " + url + (string.IsNullOrEmpty(textureUrl) ? "" : " (image " + textureUrl + ")"));
		completion?.Invoke();
	}
}
