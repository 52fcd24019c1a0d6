// Stand-in for WWWKit's WWWClient: a callback wrapper around WWW run as a coroutine on its parent.
using System;
using System.Collections;
using UnityEngine;

namespace WWWKit
{
	public class WWWClient
	{
		readonly MonoBehaviour parent;
		readonly string url;

		public float Timeout;
		public Action<WWW> OnDone;
		public Action<WWW> OnFail;
		public Action OnDisposed;

		public WWWClient(MonoBehaviour parent, string url)
		{
			this.parent = parent;
			this.url = url;
		}

		public void Request()
		{
			parent.StartCoroutine(Run());
		}

		IEnumerator Run()
		{
			var www = new WWW(url);
			float elapsed = 0f;
			while (!www.isDone)
			{
				if (Timeout > 0f && elapsed >= Timeout)
				{
					OnDisposed?.Invoke();
					yield break;
				}
				yield return null;
				elapsed += Time.deltaTime;
			}
			if (www.error != null)
				OnFail?.Invoke(www);
			else
				OnDone?.Invoke(www);
		}
	}
}
