// Stand-in for UniWebView (global namespace): an in-app web view; no page is rendered, a load is
// reported on the console.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public void Load(string url)
	{
		Engine.Report("[WebView] " + url);
	}

	public void Stop()
	{
	}
}
