/*
 * Runs in-app purchasing. init attaches the store plugin handlers once, requests the price table
 * and opens the Android store, and its setup callback chains into a product query that fills
 * ProductList. buyItem shows a wait dialog held in the static loadingDialog and starts a Welletec8
 * payment. Each completion path dismisses that dialog and, on success, passes the product ID to
 * the delegate given to init. On Android a successful purchase is consumed first, with a second
 * wait dialog shown until the consume callback grants it. The iOS handlers verify receipts and
 * repeat verification against the sandbox endpoint on status 21007.
 */
using Google2u;
using Welletec;
using Welletec.Singleton;
using System.Collections.Generic;
using UnityEngine;
using Utilities.SQ;

namespace Utilities.SQ
{
	public class PurchaseManager : SingletonMonoBehaviour<PurchaseManager>
    {
		/// <summary>
		/// Product details keyed by product ID; a repeated ID overwrites the earlier entry.
		/// </summary>
		public Dictionary<string, ProductItem> ProductList = new Dictionary<string, ProductItem>();
        public void init(StringDelegate SetPurchaseDelegate = null) {
            // Handlers are attached only on the first call, so repeated init calls do not stack
            // event subscriptions.
            if (IsInitialized == false) {
                //subscribe for android IAB events and init the plugin
                AndroidInAppPurchaseManager.Welletec8ProductPurchased = OnProductConsumeWelletec8;
                // Price pairs from the bridge arrive through this delegate and are stored in
                // DiaItemRow.list.
                AndroidInAppPurchaseManager.Welletec8ProductPrice = OnProductPriceWelletec8;
                AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchasedAndroid;
                AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumeAndroid;
                AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnectedAndroid;
                IsInitialized = true;
            }
            // Replaced on every call, so only the latest caller receives purchase grants.
            PurchaseDelegate = SetPurchaseDelegate;
            Welletec8ADV welletec8ADV = Welletec8ADV.Instance;
            Welletec8PayAndroidBridge.Instance.GetPriceTable(Welletec8CoreModel.data.pack);
            AndroidInAppPurchaseManager.Instance.LoadStore();
        }

        private bool IsInitialized;
        private StringDelegate PurchaseDelegate;

        /// <summary>
        /// Shared by buyItem and every callback, so only one wait dialog is tracked at a time.
        /// Opening a new one replaces the reference.
        /// </summary>
        private static DefaultDialog loadingDialog;

        #region Public Properties

        public static void IGAWorksAdbrixPurchase(string orderId, string productId, string productName, double price, int quantity, string currencyString, string category) {
        }

        public static void buyItem(string productId) {
            loadingDialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.PleaseWait));
            // Hides the container of the OK button, so the wait dialog offers no button and is
            // closed by the callbacks.
            loadingDialog.btnYes.transform.parent.gameObject.SetActive(false);
            loadingDialog.Show();
            Welletec8PayAndroidBridge.tmpString = productId;
            Debug.Log("welletec8  produceId  " + productId);
            Welletec8Product purchase = new Welletec8Product();
            purchase.isConsumable = true;
            // Subtracting 48, the character code of '0', turns the last character into its digit.
            // "pack3" gives 3 and the label "12". Any last character other than '0' to '5' falls
            // to the default label.
            int begin = productId[productId.Length - 1] - 48;
            string name = string.Empty;
            switch (begin) {
                case 0:
                    name = "初次限定8";
                    break;
                case 1:
                    name = "1";
                    break;
                case 2:
                    name = "6";
                    break;
                case 3:
                    name = "12";
                    break;
                case 4:
                    name = "30";
                    break;
                case 5:
                    name = "60";
                    break;
                default:
                    name = "125";
                    break;
            }
            // The label is the mapped count plus a fixed suffix, and it is sent with the product
            // ID to the payment bridge.
            purchase.name = name + "枚钻石";
            purchase.purchaseID = productId;
            Welletec8PayAndroidBridge.Instance.DoPurchase(purchase);
        }

        #endregion

        #region IOS Callbacks

        private void OnTransactionComplete(IOSStoreKitResult response) {
            // Only Purchased goes on to receipt verification and keeps the wait dialog open.
            // Restored grants at once, while Deferred and Failed just close the dialog.
            switch (response.State) {
                case InAppPurchaseState.Purchased:
                    ISN_Singleton<IOSInAppPurchaseManager>.Instance.VerifyLastPurchase("https://buy.itunes.apple.com/verifyReceipt");
                    break;
                case InAppPurchaseState.Restored:
                    // When no purchase delegate was set, both the dismissal and the grant are
                    // skipped.
                    if (PurchaseDelegate != null) {
                        if (loadingDialog != null)
                            loadingDialog.Dismiss();
                        PurchaseDelegate(response.ProductIdentifier);
                    }
                    break;
                case InAppPurchaseState.Deferred:
                    if (loadingDialog != null)
                        loadingDialog.Dismiss();
                    break;
                case InAppPurchaseState.Failed:
                    if (loadingDialog != null)
                        loadingDialog.Dismiss();
                    break;
            }
        }

        private static void OnRestoreComplete(IOSStoreKitRestoreResult res) {
            if (res.IsSucceeded) {

            } else {

            }
        }

        private void OnVerificationComplete(IOSStoreKitVerificationResponse response) {
            switch (response.status) {
                // Status 0 is the only branch that grants the product.
                case 0:
                    if (loadingDialog != null)
                        loadingDialog.Dismiss();

                    if (PurchaseDelegate != null) {
                        PurchaseDelegate(response.productIdentifier);
                    }
                    break;
                // Verifies the same purchase again against the sandbox endpoint. The wait dialog
                // stays open until that second response arrives.
                case 21007:
                    ISN_Singleton<IOSInAppPurchaseManager>.Instance.VerifyLastPurchase("https://sandbox.itunes.apple.com/verifyReceipt");
                    break;
                default:
                    if (loadingDialog != null)
                        loadingDialog.Dismiss();
                    break;
            }
        }

        #endregion

        #region Android Callbacks

        private static void OnStoreKitInitComplete(ISN_Result result) {
            if (result.IsSucceeded) {
                // Copies each StoreKit product into ProductList, turning the numeric prices into
                // strings.
                for (int i = 0; i < ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products.Count; i++) {
                    ProductItem data = new ProductItem();
                    data.id = ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products[i].Id;
                    data.title = ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products[i].DisplayName;
                    data.description = ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products[i].Description;
                    data.price = "" + ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products[i].Price;
                    data.localizedPrice = "" + ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products[i].LocalizedPrice;
                    data.currencyCode = ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products[i].CurrencyCode;

                    SingletonMonoBehaviour<PurchaseManager>.Instance.ProductList[data.id] = data;
                }
            }
        }
        
        private static void OnBillingConnectedAndroid(BillingResult result) {
            // Unsubscribing makes this handler run once. Because init subscribes only on its first
            // call, later setup completions go unhandled.
            AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnectedAndroid;
            if (result.isSuccess) {
                //Store connection is Successful. Next we loading product and customer purchasing details
                AndroidInAppPurchaseManager.Instance.RetrieveProducDetails();
                // The query result is handled by OnRetriveProductsFinisedAndroid, which also
                // unsubscribes itself.
                AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetriveProductsFinisedAndroid;
            }
        }

        private static void OnRetriveProductsFinisedAndroid(BillingResult result) {
            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetriveProductsFinisedAndroid;
            if (result.isSuccess) {
                for (int i = 0; i < AndroidInAppPurchaseManager.Instance.Inventory.Products.Count; i++) {
                    ProductItem data = new ProductItem();
                    data.id = AndroidInAppPurchaseManager.Instance.Inventory.Products[i].SKU;
                    data.title = AndroidInAppPurchaseManager.Instance.Inventory.Products[i].Title;
                    // Cuts the title at the first " (", so "Gold Pack (Game)" becomes "Gold Pack".
                    // A title without it is kept whole.
                    int number = data.title.IndexOf(" (", 0);
                    if (number != -1)
                        data.title = data.title.Substring(0, number);
                    data.description = AndroidInAppPurchaseManager.Instance.Inventory.Products[i].Description;
                    data.price = AndroidInAppPurchaseManager.Instance.Inventory.Products[i].Price;
                    // localizedPrice repeats the price text here.
                    data.localizedPrice = data.price;
                    data.currencyCode = AndroidInAppPurchaseManager.Instance.Inventory.Products[i].priceCurrencyCode;

                    SingletonMonoBehaviour<PurchaseManager>.Instance.ProductList[data.id] = data;
                }
            }
        }

        private static void OnProductPurchasedAndroid(BillingResult result) {
            // The wait dialog from buyItem closes whether or not the purchase succeeded.
            if (loadingDialog != null)
                loadingDialog.Dismiss();
            if (result.isSuccess) {
                OnProcessingPurchasedProductAndroid(result.purchase);
            }
        }

        private static void OnProcessingPurchasedProductAndroid(GooglePurchaseTemplate purchase) {
            // The grant waits for OnProductConsumeAndroid, and a new wait dialog covers the time
            // until the consume callback.
            AndroidInAppPurchaseManager.Instance.Consume(purchase.SKU);
            loadingDialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.PleaseWait));
            loadingDialog.btnYes.transform.parent.gameObject.SetActive(false);
            loadingDialog.Show();
        }

        private static void OnProductConsumeAndroid(BillingResult result) {
            if (loadingDialog != null)
                loadingDialog.Dismiss();
            // Only a successful consume passes the SKU to the purchase delegate.
            if (result.isSuccess) {
                OnProcessingConsumeProductAndroid(result.purchase);
            }
        }

        private static void OnProductPriceWelletec8(List<Welletec8MapData.PairData> list) {
            // Stores the price pairs in a static field on DiaItemRow, replacing any earlier list.
            DiaItemRow.list = list;
        }

        private static void OnProductConsumeWelletec8(string result, string id) {
            if (loadingDialog != null)
                loadingDialog.Dismiss();
            Debug.Log("welletec8 buycallback " + result);
            // Any result string containing SUCCESS counts as success. The grant uses the id from
            // the callback, not tmpString.
            if (result.IndexOf("SUCCESS") != -1) {
                SingletonMonoBehaviour<PurchaseManager>.Instance.PurchaseDelegate(id);
            }
        }

        private static void OnProcessingConsumeProductAndroid(GooglePurchaseTemplate purchase) {
            SingletonMonoBehaviour<PurchaseManager>.Instance.PurchaseDelegate((purchase.SKU));
        }

        #endregion
    }
}
