// Stand-in for the Welletec8 publisher SDK: config model with placeholder ids, share, singleton
// base and the pay bridge. Billing answers unpaid; only a test's own AnswerPaid call answers paid.
using UnityEngine;

namespace Welletec.Singleton
{
	public class SingletonMono<T> : MonoBehaviour where T : SingletonMono<T>
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					var go = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(go);
					instance = go.AddComponent<T>();
					instance.OnSingletonInit();
				}
				return instance;
			}
		}

		public virtual void OnSingletonInit()
		{
		}
	}
}

namespace Welletec.Config
{
	internal static class WelletecConfigNamespace
	{
	}
}

namespace Welletec.Module
{
	internal static class WelletecModuleNamespace
	{
	}
}

namespace Welletec.Util
{
	internal static class WelletecUtilNamespace
	{
	}
}

public class Welletec8CoreModelData
{
	public string inmobiaccid = "inmobi-account";
	public string inmobibannerid = "inmobi-banner";
	public string inmobistaticid = "inmobi-interstitial";
	public string pack = "game-pack";
	public string tgsdkappid = "tgsdk-app";
	public string tgsdkscid = "tgsdk-scene";
}

public static class Welletec8CoreModel
{
	public static Welletec8CoreModelData data = new Welletec8CoreModelData();

	public static void shareApplication(string text, string url, Texture2D pic)
	{
		Engine.Report("[Share] " + text + " " + url + (pic != null ? " (image)" : ""));
	}
}

public class Welletec8Product
{
	public bool isConsumable;
	public string name;
	public string purchaseID;
}

public class Welletec8MapData
{
	public class PairData
	{
		public string key;
		public string value;
	}
}

public class Welletec8PayAndroidBridge
{
	public static Welletec8PayAndroidBridge Instance { get; } = new Welletec8PayAndroidBridge();

	public static string tmpString;

	public void GetPriceTable(string pack)
	{
	}

	public void DoPurchase(Welletec8Product product)
	{
		Engine.Report("[Billing] " + product.name);
		AndroidInAppPurchaseManager.Welletec8ProductPurchased?.Invoke("CANCEL", product.purchaseID);
	}

	// For tests only: the store answers that the purchase was paid.
	public void AnswerPaid(string purchaseID)
	{
		AndroidInAppPurchaseManager.Welletec8ProductPurchased?.Invoke("SUCCESS", purchaseID);
	}
}
