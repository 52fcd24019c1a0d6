/*
 * Holds ad settings that can be edited in the Unity inspector (banner position, transition and
 * visibility; wall-ad theme; per-platform app IDs) in serializable classes, and keeps one
 * persistent AdfurikunUtility that owns arrays of them. Banner and interstitial requests are
 * passed to the Welletec8ADV singleton. Custom-size ads are passed to the Android Java controller
 * through the current Unity activity. Most calls return early in the Unity editor. The static
 * instance is only set once Awake has run.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AdfurikunBannerAd
{
	public enum Position
	{
		TOP,
		BOTTOM,
	}

	/// <summary>
	/// The enum's integer value is cast and sent to the Java side, so reordering members changes
	/// which transition is requested.
	/// </summary>
	public enum AndroidTransition
	{
		NOTHING = 0,
		RANDOM,
		SLIDE_FROM_RIGHT,
		SLIDE_FROM_LEFT,
		SLIDE_FROM_TOP,
		SLIDE_FROM_BOTTOM,
		FADEIN_FADEOUT,
	};

	public Position position;
	public AndroidTransition transition;
	public bool visible;

	public string iPhoneAppID;

	public string androidAppID;
}
	
[System.Serializable]
public class AdfurikunWallAd
{
	public enum WallAdTheme
	{
		RANDOM = 0,
		DARK,
		LIGHT,
	}
		
	public WallAdTheme theme;

	public string iPhoneAppID;

	public string androidAppID;
}

public class AdfurikunUtility : MonoBehaviour {
	public enum TestMode
	{
		TEST,
		PRODUCT,
	}

	public enum AdSize
	{
		BANNER = 0,
		ICON = 1,
	}

	public TestMode testMode;

	public AdfurikunBannerAd[] bannerAd;
	public AdfurikunIntersAd[] intersAd;
	public AdfurikunWallAd wallAd;

	private GameObject intersSrcObject;
	private GameObject wallSrcObject;

	private static AdfurikunUtility mInstance = null;

	private float androidDensity = 1f;

	public static AdfurikunUtility instance {
		get {
			return mInstance;
		}
	}

	/// <summary>
	/// The first instance is stored and kept alive across scene loads, and any later copy destroys
	/// its own GameObject, so instance keeps pointing at the first one.
	/// </summary>
	public void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			Destroy(this.gameObject);
		}
	}

	public void OnDestroy()
	{
		if (Application.isEditor)
		{
			return;
		}
	}

	public void OnApplicationPause(bool pause)
	{
		if (Application.isEditor)
		{
			return;
		}
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
		{
			return;
		}
	}

	public void Start()
	{
		if (Application.isEditor)
		{
			return;
		}
        
        Welletec8ADV m_WelletecADV = Welletec.Singleton.SingletonMono<Welletec8ADV>.Instance;
    }
    
    public void hideBannerAd(int index)
        {
            // The index is only checked against the array's length and no bannerAd entry is read,
            // so every index below Length hides the same banner. A negative index also passes this
            // check.
            if (index >= bannerAd.Length)
            {
                return;
            }

            if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
            {
                return;
            }               
            Welletec.Singleton.SingletonMono<Welletec8ADV>.Instance.BannerShow(false);
        }

        public void showBannerAd(int index)
        {
            if (index >= bannerAd.Length)
            {
                return;
            }

            if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
            {
                return;
            }

            Welletec.Singleton.SingletonMono<Welletec8ADV>.Instance.BannerShow(true);
        }
    
    public void addCustomSizeAd(string appid, float x, float y, AdSize adsize, AdfurikunBannerAd.AndroidTransition transition, bool visible)
	{
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
		{
			return;
		}

		// BANNER maps to 320x50 and ICON to 73x75. Any other AdSize value falls through and does
		// nothing.
		switch(adsize)
		{
		case AdSize.BANNER:
			addCustomSizeAd(appid, x, y, 320f, 50f, transition, visible);
			break;
		case AdSize.ICON:
			addCustomSizeAd(appid, x, y, 73f, 75f, transition, visible);
			break;
		}
	}

	public void addCustomSizeAd(string appid, float x, float y, float width, float height, AdfurikunBannerAd.AndroidTransition transition, bool visible)
	{
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
		{
			return;
		}
        
        AndroidJavaClass ajc_player = new AndroidJavaClass ("jp.tjkapp.adfurikunsdk.AdfurikunController");
		AndroidJavaClass ajc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		// The Java controller needs the running Unity activity, which is read from UnityPlayer's
		// static currentActivity field.
		AndroidJavaObject activity = ajc.GetStatic<AndroidJavaObject> ("currentActivity");
		// Width and height are multiplied by androidDensity, which is only ever 1 here, and then
		// 0.5 is added, so 320 becomes 320.5. x and y are passed unscaled. The transition goes
		// over as its ordinal, for example SLIDE_FROM_LEFT as 3.
		ajc_player.CallStatic ("addCustomSizeAd", activity, appid, x, y, width * androidDensity + 0.5f, height * androidDensity + 0.5f, (int)transition, visible);
	}

	public void hideCustomSizeAd(int index)
	{
        
	}
       
	public void showCustomSizeAd(int index)
	{       
	}
        
    public void cancelIntersAd()
    {
    }
    
        /// <summary>
        /// Both parameters are ignored, and this always asks the singleton to show an interstitial,
        /// even in the editor.
        /// </summary>
        public void showIntersAd(GameObject intersSrcObject, int index)
        {
            Welletec.Singleton.SingletonMono<Welletec8ADV>.Instance.IntersAdShow(true);
        }
        
        public void IntersAdCustomClose(string str_index)
        {
        }
    
	public void showWallAd(GameObject wallSrcObject)
	{
	}

	public void WallAdClose()
	{
        
	}

	public void WallAdError()
	{
        
	}

	public static void doConversionReport(int no = 1, int sleepsec = 1)
	{
	}

	public static bool isReceivedRef()
	{
		// This always reports false.
		return false;
	}

}
