/*
 * Fades the screen to black, loads a scene and fades back in. OnGUI draws the black overlay while
 * one coroutine on the singleton steps fadeAlpha. The completion callback stored by LoadLevel runs
 * after the fade-in ends.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Utilities;

public class FadeManager : SingletonMonoBehaviour<FadeManager>
{
    public Texture2D blackTexture;
    private float fadeAlpha = 0;
    private bool isFading = false;
    private VoidDelegate completionDelegate;

    public static bool IsFading { get { return Instance.isFading; } }

    void OnGUI()
    {
        if (!isFading) return;

        GUI.color = new Color(0, 0, 0, fadeAlpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
    }

    public static void LoadLevel(string scene, float interval = 1.0f, VoidDelegate completion = null)
    {
        // A call made while a fade is running is dropped, completion callback included.
        if (!Instance.isFading) {
			Instance.completionDelegate = completion;
			Instance.StartCoroutine(Instance.TransScene(scene, interval));
        }
    }

    private IEnumerator TransScene(string scene, float interval)
    {
        isFading = true;
        float time = 0;
        // Alpha is sampled before time advances. With interval 1 and frames of 0.3 the values are
        // 0, 0.3, 0.6 and 0.9, and the loop exits at 1.2 without ever reaching full opacity.
        while (time <= interval) {
            fadeAlpha = Mathf.Lerp(0f, 1f, time / interval);
            time += Time.deltaTime;
            yield return null;
        }

        // The asynchronous load is awaited frame by frame, so the fade-in starts only once the new
        // scene is done loading.
        if (Application.HasProLicense()) {
            var ao = SceneManager.LoadSceneAsync(scene);
            if (ao != null) {
                ao.priority = 0;
                while (!ao.isDone) {
                    yield return null;
                }
            }
        } else {
            SceneManager.LoadScene(scene);
        }

        time = 0;
        while (time <= interval) {
            fadeAlpha = Mathf.Lerp(1f, 0f, time / interval);
            time += Time.deltaTime;
            yield return null;
        }
        // isFading is cleared before the callback runs, so the callback may itself start another
        // LoadLevel.
        isFading = false;
        if (completionDelegate != null) {
			completionDelegate ();
        }
    }
}
