// Stand-in for Stan's Assets Android Native and IOS Native (global namespace), with the Welletec8
// additions to AndroidInAppPurchaseManager. This device has no Google Play billing, so every
// billing request answers failed; installed packages are a setting of the device stand-in.
using System;
using System.Collections.Generic;
using UnityEngine;

public class BillingResult
{
	public readonly bool isSuccess;
	public readonly GooglePurchaseTemplate purchase;

	internal BillingResult(bool isSuccess, GooglePurchaseTemplate purchase = null)
	{
		this.isSuccess = isSuccess;
		this.purchase = purchase;
	}
}

public class GooglePurchaseTemplate
{
	public string SKU;
}

public class GoogleProductTemplate
{
	public string SKU;
	public string Title;
	public string Description;
	public string Price;
	public string priceCurrencyCode;
}

public class AndroidInventory
{
	public readonly List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();
}

public class AndroidInAppPurchaseManager
{
	public static Action<BillingResult> ActionBillingSetupFinished;
	public static Action<BillingResult> ActionRetrieveProducsFinished;
	public static Action<BillingResult> ActionProductPurchased;
	public static Action<BillingResult> ActionProductConsumed;
	public static Action<string, string> Welletec8ProductPurchased;
	public static Action<List<Welletec8MapData.PairData>> Welletec8ProductPrice;

	public static AndroidInAppPurchaseManager Instance { get; } = new AndroidInAppPurchaseManager();

	public AndroidInventory Inventory { get; } = new AndroidInventory();

	public void LoadStore()
	{
		// Reports failure at once. In the plugin, setup connects to Google Play billing and
		// reports its result later.
		ActionBillingSetupFinished?.Invoke(new BillingResult(false));
	}

	public void RetrieveProducDetails()
	{
		ActionRetrieveProducsFinished?.Invoke(new BillingResult(false));
	}

	public void Consume(string SKU)
	{
		ActionProductConsumed?.Invoke(new BillingResult(false, new GooglePurchaseTemplate { SKU = SKU }));
	}
}

public class AN_PackageCheckResult
{
	public readonly bool IsSucceeded;
	public readonly string packageName;

	internal AN_PackageCheckResult(bool isSucceeded, string packageName)
	{
		IsSucceeded = isSucceeded;
		this.packageName = packageName;
	}
}

public class AndroidNativeUtility
{
	public static readonly HashSet<string> InstalledPackages = new HashSet<string>();

	public static event Action<AN_PackageCheckResult> OnPackageCheckResult;

	public static AndroidNativeUtility Instance { get; } = new AndroidNativeUtility();

	public void CheckIsPackageInstalled(string packageName)
	{
		// Answers at once, from InstalledPackages. The plugin asks the device's package manager
		// and answers later.
		OnPackageCheckResult?.Invoke(new AN_PackageCheckResult(InstalledPackages.Contains(packageName), packageName));
	}
}

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern = "")
	{
		// Only reports the share. The plugin opens Android's share chooser.
		Engine.Report("[Share] " + caption + ": " + message + " (image) via " + packageNamePattern);
	}

	public static void StartShareIntent(string caption, string message, string packageNamePattern = "")
	{
		Engine.Report("[Share] " + caption + ": " + message + " via " + packageNamePattern);
	}
}

public enum InAppPurchaseState
{
	Purchased,
	Restored,
	Deferred,
	Failed
}

public class ISN_Singleton<T> : MonoBehaviour where T : MonoBehaviour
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
			}
			return instance;
		}
	}
}

public class ISN_Result
{
	/// <summary>
	/// Never assigned here, so it is always false.
	/// </summary>
	public readonly bool IsSucceeded;
}

public class IOSStoreKitResult : ISN_Result
{
	public readonly string ProductIdentifier;
	public readonly InAppPurchaseState State;
}

public class IOSStoreKitRestoreResult : ISN_Result
{
}

public class IOSStoreKitVerificationResponse
{
	public readonly int status;
	public readonly string productIdentifier;
}

public class IOSProductTemplate
{
	public string Id;
	public string DisplayName;
	public string Description;
	public float Price;
	public string LocalizedPrice;
	public string CurrencyCode;
}

public class IOSInAppPurchaseManager : ISN_Singleton<IOSInAppPurchaseManager>
{
	public readonly List<IOSProductTemplate> Products = new List<IOSProductTemplate>();

	/// <summary>
	/// Empty: no verification request is sent and no result is reported, unlike IOS Native.
	/// </summary>
	public void VerifyLastPurchase(string url)
	{
	}
}
