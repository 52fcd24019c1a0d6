/*
 * Runs the main table scene as a singleton MonoBehaviour: it restores the saved customer and
 * table, then each frame counts down two timers held in the save data, one that swaps the customer
 * and one that places products on free table slots. areaIndexNode maps each table slot to whether
 * it is free; SetProductItem takes a slot and records it in TableItems, and GetProduct frees it,
 * removes the record and pays the product's selling price. A customer change is a chain:
 * ChangeCustomer picks the next customer and starts the player's exit on track 1, whose completion
 * runs ChangeCustomerStaging to swap the model behind a curtain; the entry animation on track 2 or
 * the event start animation then clears IsCharacterChangeWait. While that flag is set or
 * isResumeFinished is false, Update leaves both timers alone. Tutorial steps alternate between
 * ShowTutorial, which prepares a scene and opens its message, and FinishTutorial, which
 * DefaultUI.ShowTutorial receives as its completion.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MiniJSON;
using Google2u;
using Utilities;
using Utilities.SQ;

/// <summary>
/// ゲームシーンのロジック
/// </summary>
public class GameLogic : MonoBehaviour {

	/// <summary>
	/// エリアリスト
	/// </summary>
	public List<Transform> adventAreas = new List<Transform> ();
	/// <summary>
	/// 商品が配置されるエリアの状態を保持するdictionary
	/// </summary>
	private Dictionary<int, bool> areaIndexNode = new Dictionary<int, bool>();

	/// <summary>
	/// イベントモード
	/// </summary>
	private bool IsEventMode {
		// True for every mode but Normal, that is, ticket, diamond or timed events set by
		// ChangeCustomer.
		get { return customerMode != CustomerMode.Normal; }
	}
	/// <summary>
	/// イベント用のキャバ嬢か
	/// </summary>
	private bool IsEventCustomer {
		// Reads the current playCustomer, so it reflects whichever customer was assigned last;
		// rows with _Enable false count as event customers.
		get { return !playCustomer._Enable; }
	}
	/// <summary>
	/// 現在のモード
	/// </summary>
	private CustomerMode customerMode;
	/// <summary>
	/// アプリが一時停止した時間
	/// </summary>
	private DateTime pausingDateTime = DateTime.MinValue;

	/// <summary>
	/// デバッグパネル
	/// </summary>
	[Header ("Debug"), SerializeField]
	public GameObject debugPanel;

	/// <summary>
	/// ソファの画像
	/// </summary>
	[Header ("BackGround"), SerializeField]
	public Image imgSofa;
	/// <summary>
	/// キャバ嬢被ったパネル
	/// </summary>
	[Header ("Characters"), SerializeField]
	public GameObject charactersArea;
	/// <summary>
	/// キャバ嬢
	/// </summary>
	[SerializeField]
	public GameObject customerArea;
	/// <summary>
	/// The player character's skeleton; its Complete event, subscribed in Start, drives the
	/// customer change through tracks 1 and 2.
	/// </summary>
	[SerializeField]
	public SkeletonAnimation animeCharacter;
	/// <summary>
	/// Skeleton of the customer prefab instance currently under customerArea; SetCustomerCharacter
	/// replaces it on every load, so it is null until the first load finishes.
	/// </summary>
	private SkeletonAnimation animeCustomer;

	/// <summary>
	/// エフェクトパネル
	/// </summary>
	[Header ("Effects"), SerializeField]
	public SkeletonAnimation animeEventEffect;
	/// <summary>
	/// Shown while an event customer is seated; ChangeCustomerStaging checks whether it is active
	/// to decide whether the event music and effect must be switched off.
	/// </summary>
	[SerializeField]
	public GameObject eventEffectFrame;

	[Header("UI")]
	/// <summary>
	/// ヘッダーパネル
	/// </summary>
	[SerializeField]
	public Header header;
	/// <summary>
	/// 咲の声
	/// </summary>
	[SerializeField]
	public Text txtCheer;
	/// <summary>
	/// ラインバッジパネル
	/// </summary>
	[SerializeField]
	public GameObject lineBadgeFrame;
	/// <summary>
	/// ラインバッジ数
	/// </summary>
	[SerializeField]
	public Text txtLineBadgeValue;
	/// <summary>
	/// イベントチケットバッジパネル
	/// </summary>
	[SerializeField]
	public GameObject ticketBadgeFrame;
	/// <summary>
	/// チケット数
	/// </summary>
	[SerializeField]
	public Text txtTicketBadgeValue;
	/// <summary>
	/// メニューボタンリスト
	/// </summary>
	public List<Button> uiButtons;
	/// <summary>
	/// 電話モード中か
	/// </summary>
	private bool isMovieAdVibeMode = false;
	/// <summary>
	/// Holds the promoted app entries built by ShowPRApps; hidden whenever the feed fails or says
	/// not to show them.
	/// </summary>
	[SerializeField]
	private GameObject prAppsParent;
	[SerializeField]
	private SQApps prAppPrefab;

	[Header("Table")]
	/// <summary>
	/// 商品のプレハブ
	/// </summary>
	public ProductItem ProductItemPrefab;

	/// <summary>
	/// インスタンス
	/// </summary>
	private static GameLogic instance;
	/// <summary>
	/// シーン開始時のデータが適応されているか
	/// </summary>
	private bool isResumeFinished = false;
	/// <summary>
	/// 今回のレジの相手
	/// </summary>
	private CustomersRow playCustomer;
	/// <summary>
	/// イベントからイベントのやり取り中か
	/// </summary>
	public bool IsEventModeWait = false;
	/// <summary>
	/// キャバ嬢変更中か
	/// </summary>
	public bool IsCharacterChangeWait = false;

	/// <summary>
	/// The values are used as indices into uiButtons, so the inspector order of that list must
	/// match this order.
	/// </summary>
	private enum ButtonIndex {
		Settings,
		Dia,
		Chat,
		Phone,
		Sales,
		Movie
	} 


	/// <summary>
	/// Normal is the timed rotation; the event modes differ in what they consume: one event ticket,
	/// one diamond, or the timed special event.
	/// </summary>
	private enum CustomerMode {
		Normal,
		Event_Ticket,
		Event_Dia,
		Event_Timer
	}

	/// <summary>
	/// インスタンスの取得
	/// </summary>
	public static GameLogic Instance()
	{
		// Returns whichever instance ran Awake last, or null before any has.
		return instance;
	}

	/// <summary>
	/// Awake
	/// </summary>
	void Awake()
	{
		// Set here so that callbacks scheduled later, such as in HeartTap and GetProduct, can
		// reach the scene through instance.
		instance = this;
	}

    /// <summary>
    /// Start
    /// </summary>
    void Start () {
		// Purchase callback: the product id is turned into an identifier to find the diamond item
		// row, whose _Count is credited, confirmed in a dialog, and shown in the header and in any
		// open diamond shop.
		PurchaseManager.Instance.init((productId) =>
		{
			var dias = SystemManager.GetPurchaseItem(SystemManager.GetIdentifier(productId, true));

			var title = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.AddDiamond), dias._Count);
			DefaultDialog.Instantiate(DialogStyle.OK, title).Show();
			SystemManager.SaveData.AddDia(dias._Count);
			header.UpdateState();
			var diaItems = FindObjectOfType<DiaItems>();
			if (diaItems != null) {
				// Buying the ID_7 row sets the first-purchase flag and shows the shop list again;
				// any other purchase only refreshes its diamond count.
				if (dias == Dias.Instance.GetRow(Dias.rowIds.ID_7)) {
					SystemManager.IsFirstDiaItemPurcharse = true;
					diaItems.Show();
				} else {
					diaItems.UpdateDia();
				}
			}

            // Reporting needs the store listing for title, price and currency code, so it is
            // skipped when the listing is not loaded or lacks this product id.
            if (PurchaseManager.Instance.ProductList != null && PurchaseManager.Instance.ProductList.ContainsKey(productId)) {
				var item = PurchaseManager.Instance.ProductList[productId];
				PurchaseManager.IGAWorksAdbrixPurchase($"ID_{dias._DiaID}", productId, item.title, double.Parse(item.price), 1, item.currencyCode, "Dia");
            }
		});

		// Runs when the other app is detected as installed: it unlocks the special illustration as
		// new and hands the scene change to InstalledEventWait.
		SystemManager.CabaJyou1InstalledEvent = delegate() {
			int illustID = (int)SystemManager.SpecialEvent.CabaJyou_Rui;	// 特別CG1
			SystemManager.SaveData.UnlockIllust (illustID , Utilities.IllustState.New);
			StartCoroutine (this.InstalledEventWait ());
		};

		DefaultUI.SetActiveFooter (true);

		// Highpriceプロダクトコール
		DefaultUI.Footer.HeartMeterMaxEvent = HighPriceProductCall;
		// HeartTap only matters during the tutorial step of the same name.
		DefaultUI.Footer.HeartTap = HeartTap;
		// Subscribed once, here; OnCompletePlayerAnimation acts only on tracks 1 and 2 and ignores
		// the looping idle on track 0.
		animeCharacter.state.Complete += OnCompletePlayerAnimation;
		animeCharacter.state.SetAnimation (0, SystemManager.SaveData.PlayerAnimation (RuiAnimeState.Normal), true);
		// During the tutorial the sales button is shown so the Sales step can spotlight it, and
		// all menu and footer buttons start disabled until individual steps enable them.
		if (!TutorialManager.IsFinished ()) {
			uiButtons [(int)ButtonIndex.Sales].gameObject.SetActive (true);
			ShowTutorial ();
			EnableButtons (false);
			DefaultUI.Footer.EnableButtons (false);
        } else {
            // After the tutorial the sales button shows only while the share bonus can still be
            // taken; the interstitial ad waits until the login bonus is closed, or runs at once
            // when none is due.
            uiButtons [(int)ButtonIndex.Sales].gameObject.SetActive (SystemManager.SaveData.IsShareBonus());
			ShowPRApps ();
            CheckLoginBonus (() => {
				SystemManager.ChartBoost_ShowInterstitialAD("Home Screen");
			});
		}
		// The banner ad is hidden in this scene.
		SystemManager.ADF.hideBannerAd(AdfurikunSdk.AdSpotId.PROGRAM);

		// UpdateShopStage builds the slot map for the current shop before ResumeGameData places
		// the saved products into those slots.
		UpdateShopStage ();
		UpdateLineBadge ();
		UpdateEventTicketBadge ();
		ResumeGameData ();
		CheckMovieEvent ();
		header.UpdateState ();
	}
		
	/// <summary>
	/// Waits out any change in progress, forces a Normal change to the row whose IsCustomerRui is
	/// true, and then waits for that change as well, because ChangeCustomer raises
	/// IsCharacterChangeWait again; only then the special effect plays.
	/// </summary>
	IEnumerator InstalledEventWait ()
	{
		while (IsCharacterChangeWait) {
			yield return null;
		}
		ChangeCustomer (CustomerMode.Normal, Customers.Instance.Rows.Find (row => row.IsCustomerRui ()));
		while (IsCharacterChangeWait) {
			yield return null;
		}
		DefaultUI.ShowSpecialEffect (SystemManager.SpecialEvent.CabaJyou_Rui, null, null);
	}

	void ShowPRApps () {
		// The query carries the current time down to the second, so each request differs; the
		// three failure callbacks all just hide the container.
		SystemManager.NetworkConnection ("https://apps.example/json/app_pr.json?ts=" + DateTime.Now.ToString ("yyMMddHHmmss"), (www) => {
			Debug.Log (www.text);
			var json = Json.Deserialize (www.text) as IDictionary;
			// Any value of "is_show" other than the string "1" hides the container.
			if (json ["is_show"] as string == "1") {
				prAppsParent.SetActive (true);
				// Old entries are destroyed before new ones are added, so a repeat call does not
				// stack duplicates once the destroy takes effect.
				foreach (Transform child in prAppsParent.transform) {
					DestroyObject (child.gameObject);
				}
				// The app list is keyed by the platform OS name; each entry needs its own
				// "is_show" of "1", and one title is skipped by name.
				var apps = json [Utilities.Platform.OS] as IList;
				foreach (IDictionary item in apps) {
					if (item ["is_show"] as string == "1" && item ["title"] as string != "キャバ嬢２") {
						var app = Instantiate (prAppPrefab);
                        app.appData = item;
                        // SetParent keeps world position by default, so scale and local position
                        // are reset right after to sit the entry inside the container.
                        app.GetComponent<RectTransform> ().SetParent (prAppsParent.transform);
						app.transform.localScale = Vector3.one;
						app.transform.localPosition = Vector3.zero;
					}
				}
			} else {
				prAppsParent.SetActive (false);
			}
		}, () => {
			prAppsParent.SetActive (false);
		}, (www) => {
			prAppsParent.SetActive (false);
		}, () => {
			prAppsParent.SetActive (false);
		});
	}

	/// <summary>
	/// Update
	/// </summary>
	void Update () {
		// The timers wait until ResumeGameData has put the saved table back.
		if (IsCharacterChangeWait || !isResumeFinished)
			return;

		// キャバ嬢呼び出し
		if (TutorialManager.IsFinished ()) {
			// Normal play runs the customer timer first and then the product timer.
			CustomerCall ();
			// プロダクト呼び出し
			ProductsCall ();
		} else if (TutorialManager.IsGameTutorials () && TutorialManager.GetScene () == TutorialManager.Scene.MafieEvent && IsEventCustomer) {
			// In the event-customer step of the tutorial, the customer timer is held at 0.5 s
			// while money is under 30000: each frame CustomerCall subtracts one frame from 0.5 and
			// never reaches zero, so the customer stays until the player has earned that amount.
			if (SystemManager.SaveData.Money < 30000 && SystemManager.SaveData.TableData.CustomerChangeTimeCount <= 0.5f) {
				SystemManager.SaveData.TableData.CustomerChangeTimeCount = 0.5f;
			}
			ProductsCall ();
			CustomerCall ();
		}
	}

	/// <summary>
	/// OnApplicationQuit
	/// </summary>
	void OnApplicationQuit()
	{
		// The save data is written on quit as well as on pause.
		SystemManager.SetSaveData ();
	}

	/// <summary>
	/// OnApplicationPause
	/// </summary>
	/// <param name="pauseStatus">Pause status.</param>
	void OnApplicationPause(bool pauseStatus)
	{
		// On resume the pause length is taken off the customer timer, but with a floor: 5 s if the
		// timer was under 20, else 20 s. Example: timer 60 after a 100 s pause gives -40, raised
		// to 20; timer 10 after 3 s gives 7.
		if (!pauseStatus) {
			//　アプリ復帰
			if (pausingDateTime != DateTime.MinValue) {
				// MinValue means no pause has been recorded yet, so a resume with no earlier pause
				// skips the catch-up.
				TimeSpan diff = DateTime.Now - pausingDateTime;
				float elapsed = (float)diff.TotalSeconds;
				var time = SystemManager.SaveData.TableData.CustomerChangeTimeCount - elapsed;
				if (SystemManager.SaveData.TableData.CustomerChangeTimeCount < 20) {
					SystemManager.SaveData.TableData.CustomerChangeTimeCount = (time < 5.0f) ? 5.0f : time;
				} else {
					SystemManager.SaveData.TableData.CustomerChangeTimeCount = (time < 20.0f) ? 20.0f : time;
				}
				// プロダクト呼び出し
				this.ProductsCall((float)diff.TotalSeconds);
			}
			// The login bonus is checked on every resume; the sales button, the install check, the
			// ads and the phone event refresh only after it is closed.
			if (TutorialManager.IsFinished ()) {
				CheckLoginBonus (() => {
					uiButtons [(int)ButtonIndex.Sales].gameObject.SetActive (SystemManager.SaveData.IsShareBonus());
					SystemManager.CheckInstallCabaJyou1 ();
					DefaultUI.IsActiveAMoAdHeader (true, true);
					DefaultUI.IsActiveAMoAdNative (true);
					CheckMovieEvent ();
				});
			}
		} else {
			// The pause time is kept for the catch-up on resume, and the save is written now in
			// case the app is not resumed.
			pausingDateTime = DateTime.Now;
			SystemManager.SetSaveData ();
			if (TutorialManager.IsFinished ()) {
				DefaultUI.IsActiveAMoAdHeader (false, false);
				DefaultUI.IsActiveAMoAdNative (false);
			}
		}
	}

	/// <summary>
	/// ログインボーナスの確認
	/// </summary>
	void CheckLoginBonus (System.Action completion = null)
	{
		// When a bonus is due, IsCharacterChangeWait is raised so the Update timers freeze while
		// the bonus is shown; the flag is cleared in the close callback before completion runs.
		// Without a bonus, completion runs at once.
		if (SystemManager.SaveData.LoginData.CheckLoginBonus ()) {
			IsCharacterChangeWait = true;
			DefaultUI.ShowLoginBonus (() => {
				header.UpdateState ();
				UpdateEventTicketBadge ();
				DefaultUI.CloseMenus ();
				IsCharacterChangeWait = false;
				if (completion != null)
					completion.Invoke();
			});
		} else if (completion != null) {
			completion.Invoke ();
		}
	}

	/// <summary>
	/// フッダーのボタンを全て監視
	/// </summary>
	void EnableButtons (bool isEnable)
	{
		// Disabled buttons are tinted grey through their Graphic, so each button in the list needs
		// a Graphic component.
		uiButtons.ForEach (button => {
			button.enabled = isEnable;
			button.GetComponent<Graphic>().color = isEnable ? Color.white : Color.grey;
		});
	}
		
	void EnableButton (bool isEnable, ButtonIndex index)
	{
		// Same as EnableButtons, but for a single button picked by its ButtonIndex.
		uiButtons [(int)index].enabled = isEnable;
		uiButtons [(int)index].GetComponent<Graphic>().color = isEnable ? Color.white : Color.grey;
	}

	/// <summary>
	/// チュートリアルの表示
	/// </summary>
	public void ShowTutorial()
	{
		// Sets up the UI for the current scene, then opens the tutorial message with
		// FinishTutorial as its completion; Shops is redirected to Sales and recurses, and
		// Completed returns without a message.
		DefaultUI.ResetSpotlightUI ();
		switch (TutorialManager.GetScene()) {
		case TutorialManager.Scene.GameIntro:{
				// The spotlight gets an empty object with a RectTransform, so no real UI element
				// is highlighted for the intro.
				GameObject dummy = new GameObject ("DummyArea", new Type[]{ typeof(RectTransform) });
				DefaultUI.SpotlightUI (dummy, string.Empty, true, true);
			}
			break;
		case TutorialManager.Scene.Heart:
			DefaultUI.Footer.EnableButton (true, Footer.ButtonIndex.Up);
			break;
		case TutorialManager.Scene.HeartTap:
			DefaultUI.Footer.EnableButton (true, Footer.ButtonIndex.Up);
			break;
		case TutorialManager.Scene.AppealUpIntro:
			DefaultUI.CloseMenus ();
			break;
		case TutorialManager.Scene.Customers: 
			DefaultUI.CloseMenus ();
			DefaultUI.ShowCustomer ();
			break;
		case TutorialManager.Scene.Menu:
			DefaultUI.CloseMenus ();
			DefaultUI.ShowProductMenu ();
			break;
		case TutorialManager.Scene.Shops:
			TutorialManager.SetScene (TutorialManager.Scene.Sales);
			ShowTutorial ();
			return;
		case TutorialManager.Scene.ShopUpgraded:
			DefaultUI.SetActiveBlack (false);
			EnableButtons (true);
			break;
		case TutorialManager.Scene.Sales:
			DefaultUI.CloseMenus ();
			break;
		case TutorialManager.Scene.Completed:
			return;
		}
		DefaultUI.ShowTutorial (FinishTutorial);
	}
		
	/// <summary>
	/// Runs when a tutorial message is closed and performs that step's action; some steps advance
	/// at once (EffectHeart, AppealUped, the default), others wait for the player in GetProduct,
	/// HeartTap, OnClickPhone, OnClickShare or OnCompletePlayerAnimation.
	/// </summary>
	void FinishTutorial ()
	{
		switch (TutorialManager.GetScene ()) {
		case TutorialManager.Scene.GameIntro:{
				DefaultUI.ResetSpotlightUI ();
				// 商品の配置
				RandomSetProduct ();
				DefaultUI.CloseTutorial ();
				ProductItem item = FindObjectOfType<ProductItem>();
				DefaultUI.SpotlightUI (item.gameObject, Google2uStringLocalize.GetLocalize (Languages.rowIds.TutorialMerchandiseFinger), false, false);
				RandomSetProduct ();
				RandomSetProduct ();
			}
			break;
		case TutorialManager.Scene.Heart:
			DefaultUI.SpotlightUI (DefaultUI.Footer.menuButtons[(int)Footer.ButtonIndex.Up].gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHeart), true, true);
			DefaultUI.CloseTutorial ();
			break;
		case TutorialManager.Scene.HeartTap:
			DefaultUI.SpotlightUI (DefaultUI.Footer.menuButtons[(int)Footer.ButtonIndex.Up].gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.HitHeartRepeatedly), true, true);
			DefaultUI.CloseTutorial ();
			break;
		case TutorialManager.Scene.EffectHeart:
            DefaultUI.Footer.EnableButtons (false);
			TutorialManager.NextScene ();
			ShowTutorial ();
			break;
		case TutorialManager.Scene.Phone:
			EnableButton (true, ButtonIndex.Phone);
			// The Phone step grants one event ticket, so the call the player makes next goes down
			// the ticket path in OnClickPhone.
			SystemManager.SaveData.EventTicket++;
			UpdateEventTicketBadge ();
				DefaultUI.SpotlightUI (uiButtons [(int)ButtonIndex.Phone].gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapPhone), false, true);
			break;
		case TutorialManager.Scene.MafieEvent:
            DefaultUI.CloseTutorial ();
			DefaultUI.IsActiveAMoAdNative (true);
			// OnCompleteEventStart is attached here and clears the wait flags once the start
			// animation ends.
			animeCustomer.state.SetAnimation (0, "start", false);
			animeCustomer.state.Complete += OnCompleteEventStart;
			break;
		case TutorialManager.Scene.AppealUpIntro:
				DefaultUI.SpotlightUI (DefaultUI.Footer.gameObject, string.Empty, true, true);
				DefaultUI.Footer.EnableButton (true, Footer.ButtonIndex.Appeal);
				DefaultUI.SpotlightUI (DefaultUI.Footer.menuButtons[(int)Footer.ButtonIndex.Appeal].gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere), true, true);
			break;
		case TutorialManager.Scene.AppealUping:
			DefaultUI.Footer.EnableButtons (false);
			DefaultUI.CloseTutorial ();
			DefaultUI.SetActiveBlack (true);
			// Rows are found by fixed IDs among the objects in the scene, and their Animator is
			// disabled so the spotlighted row stays still.
			ShoppingItemRow row = FindObjectsOfType<ShoppingItemRow> ().ToList ().Find (item => item.Item._ItemID == 1);
				DefaultUI.SpotlightUI (row.gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere), false, false);
			row.GetComponent<Animator> ().enabled = false;
			FindObjectOfType<ShoppingItems> ().Show ();
			break;
		case TutorialManager.Scene.AppealUped: {
				DefaultUI.CloseTutorial ();
				DefaultUI.CloseMenus ();
				DefaultUI.ShowChat ();
				TutorialManager.NextScene ();
			}
			break;
		case TutorialManager.Scene.Customers:
			DefaultUI.CloseTutorial ();
			DefaultUI.SetActiveBlack (true);
			// Customer ID 2 is the row the player is guided to tap.
			CustomerItemsRow customerRow = FindObjectsOfType<CustomerItemsRow> ().ToList ().Find (item => item.Customer._CustomerID == 2);
				DefaultUI.SpotlightUI (customerRow.gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere), false, false);
			customerRow.GetComponent<Animator> ().enabled = false;
			FindObjectOfType<CustomerItems> ().Show ();
			break;
		case TutorialManager.Scene.CustomerDetail:
			DefaultUI.CloseTutorial ();
			// The product row with ID 3 inside the customer detail is spotlighted, and the scene
			// advances on its own 1.5 s later.
			ProductMenuItemsRow detailRow = FindObjectOfType<CustomerDetail> ().GetComponentsInChildren<ProductMenuItemsRow> ().ToList ().Find (item => item.Product._ProductID == 3);
				DefaultUI.SpotlightUI (detailRow.gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.GetMerchandise) , true, true);
			SystemManager.CallWaitForSeconds (1.5f, () => {
				TutorialManager.NextScene ();
				ShowTutorial ();
			});
			break;
		case TutorialManager.Scene.Menu:
			DefaultUI.CloseTutorial ();
			DefaultUI.SetActiveBlack (true);
			// The product menu row with ID 3 is spotlighted in the same way as the customer row
			// above.
			ProductMenuItemsRow menuRow = FindObjectsOfType<ProductMenuItemsRow> ().ToList ().Find (item => item.Product._ProductID == 3);
				DefaultUI.SpotlightUI (menuRow.gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere), false, false);
			menuRow.GetComponent<Animator> ().enabled = false;
			FindObjectOfType<ProductMenuItems> ().Show ();
			break;
		case TutorialManager.Scene.NextCustomer:
			DefaultUI.CloseMenus ();
			DefaultUI.CloseTutorial ();
			// The Normal change ends with the player's entry animation on track 2, whose handler
			// advances the tutorial while IsGameTutorials is true.
			ChangeCustomer (CustomerMode.Normal);
            break;
		case TutorialManager.Scene.Shops:
			DefaultUI.SpotlightUI (DefaultUI.Footer.gameObject, string.Empty, true, true);
			DefaultUI.Footer.EnableButton (true, Footer.ButtonIndex.Shop);
			DefaultUI.SpotlightUI (DefaultUI.Footer.menuButtons [(int)Footer.ButtonIndex.Shop].gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere) + "　　", true, true);
			break;
		case TutorialManager.Scene.ShopUpgrade:
			DefaultUI.CloseTutorial ();
			DefaultUI.SetActiveBlack (true);
			// The shop row with ID 2 is spotlighted, with its Animator disabled like the other
			// spotlighted rows.
			ShopItemRow shopRow = FindObjectsOfType<ShopItemRow> ().ToList ().Find (item => item.shop._ShopID == 2);
				DefaultUI.SpotlightUI (shopRow.gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere), true, false);
			shopRow.GetComponent<Animator> ().enabled = false;
			FindObjectOfType<ShopItems> ().Show ();
			break;
		case TutorialManager.Scene.Sales:
			// The sales button is enabled and spotlighted; OnClickShare advances the tutorial from
			// here.
			EnableButton (true, ButtonIndex.Sales);
			DefaultUI.SpotlightUI (uiButtons [(int)ButtonIndex.Sales].gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere), false, true);
			DefaultUI.CloseTutorial ();
			DefaultUI.SetActiveBlack (true);
			break;
		case TutorialManager.Scene.ProductUpgrade:
			DefaultUI.ShowProductMenu ();
			DefaultUI.CloseTutorial ();
			DefaultUI.SetActiveBlack (true);
			// The row lookup runs one frame after ShowProductMenu is called.
			SystemManager.CallWaitForOneFrame (() => {
				ProductMenuItemsRow productRow = FindObjectsOfType<ProductMenuItemsRow> ().ToList ().Find (item => item.Product._ProductID == 1);
					DefaultUI.SpotlightUI (productRow.gameObject, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapHere), false, false);
				productRow.GetComponent<Animator> ().enabled = false;
				FindObjectOfType<ProductMenuItems> ().Show ();
			});
			break;
		case TutorialManager.Scene.Outro:
			// Marking the tutorial completed before the reload makes Start take the normal-play
			// path in the reloaded scene; the camera depth, ad panel and footer are restored
			// before the load.
			TutorialManager.SetScene (TutorialManager.Scene.Completed);
			DefaultUI.CloseTutorial ();
			DefaultUI.CloseMenus ();
			EnableButtons (true);
			DefaultUI.CameraSPEffect.depth = 88;
			DefaultUI.CurtainClose (1.0f, () => {
				DefaultUI.SetActiveFooter (false);
				DefaultUI.ShowInformation (true, () => {
					DefaultUI.ShowTips(()=>{
					DefaultUI.SetActiveFooter (true);
					DefaultUI.CameraSPEffect.depth = 91;
					DefaultUI.AmoAdPanel.SetActive (true);
					DefaultUI.Footer.EnableButtons (true);
                    FadeManager.LoadLevel("game", 0.8f, null);
					});
				});		
			});
			break;
		default:
			// Scenes with no action of their own just advance and show the next step.
			TutorialManager.NextScene ();
			ShowTutorial ();
			break;
		}
	}
		
	/// <summary>
	/// 電話が鳴動するか確認
	/// </summary>
	void CheckMovieEvent ()
	{
		// When the phone event is due, the movie button appears after 1 s; isMovieAdVibeMode stays
		// true while it rings, which keeps CustomerCall from choosing the timed event.
		if (SystemManager.SaveData.CanMovieEvent ()) {
			SystemManager.CallWaitForSeconds (1.0f, () => {
				uiButtons [(int)ButtonIndex.Movie].gameObject.SetActive (true);
				isMovieAdVibeMode = SystemManager.SaveData.CanMovieVibration ();
				if (isMovieAdVibeMode) {
					SystemManager.SaveData.PlayMovieVibration ();
					// Shakes for 10 s. PhoneShakeFinished stops the looping sound when the shake
					// completes or when the button is tapped.
					iTween.ShakeRotation (uiButtons [(int)ButtonIndex.Movie].gameObject, iTween.Hash ("z", 10, "time", 10, "oncomplete", "PhoneShakeFinished","oncompletetarget",gameObject));
					SoundManager.PlayLoopSE ("phone_vibration");
				}
			});
		} else {
			isMovieAdVibeMode = false;
		}
	}

	/// <summary>
	/// 携帯の鳴動終了
	/// </summary>
	void PhoneShakeFinished ()
	{
		// The iTween component can be gone once the shake has run out, so the rotation is reset
		// only while it still exists; the flag is cleared and the looping sound stopped either
		// way.
		if (uiButtons [(int)ButtonIndex.Movie].GetComponent<iTween> () != null) {
			uiButtons [(int)ButtonIndex.Movie].GetComponent<iTween> ().enabled = false;
			uiButtons [(int)ButtonIndex.Movie].transform.localRotation = Quaternion.identity;
		}	
		isMovieAdVibeMode = false;
		SoundManager.StopLoopSE ();
	}

	/// <summary>
	/// ソファ画像の読み込み
	/// </summary>
	void UpdateSofa()
	{
		// The sprite name is built from the shop ID, e.g. ShopID 3 gives "ID_3.png"; it is set
		// when the asset bundle has loaded.
		AssetBundles.AssetBundleManager.LoadingAssetBundle ("sprites/sofas", (assetBundle) => {
			imgSofa.sprite = assetBundle.LoadAsset<Sprite>("ID_" + SystemManager.SaveData.ShopID + ".png");
		});
	}

	/// <summary>
	/// shopによるUIの変更
	/// </summary>
	public void UpdateShopStage ()
	{	
		// 背景画像の更新
		UpdateSofa ();
		// テーブルの設置状況の座標の追加
		areaIndexNode.Clear ();
		// Rebuilds the slot map with one entry per table seat of the current shop; a seat that
		// holds a product stays taken.
		Enumerable.Range (0, SystemManager.SaveData.CurrentShop ()._TableSize).ToList ().ForEach ((value) => {
			// A slot counts as free when its area has no child, so products already on the table
			// keep their slots; adventAreas needs at least _TableSize entries, e.g. size 4 gives
			// keys 0 to 3.
			this.areaIndexNode.Add (value, adventAreas [value].childCount == 0);
		});
	}

	/// <summary>
	/// 再開したゲームのデータをシーンに反映
	/// </summary>
	void ResumeGameData ()
	{
		// The flag is cleared first so the Update timers stay stopped until the saved products are
		// back and the curtain opens.
		isResumeFinished = false;
		// The customer comes from the saved table data, so a resumed scene shows the same customer
		// as before.
		playCustomer = SystemManager.SaveData.TableData.CustomerData ();
		StartCoroutine (this.SetCustomerCharacter (0.1f, () => {
			// These placements run while isResumeFinished is false, so SetProductItem neither adds
			// them to TableItems again nor plays sounds.
			SystemManager.SaveData.TableData.TableItems.ForEach ((TableItem item) =>
				SetProductItem (item.AreaIndex, Products.Instance.Rows.Find ((ProductsRow row) => row._ProductID == item.ProductID))
			);
		}, () => {
			isResumeFinished = true;
			// A resumed event customer gets the event music and the looping effect back at once.
			if (IsEventCustomer) {
				SoundManager.PlayBGM ("table_event", 0.9f);
				eventEffectFrame.SetActive(true);
				animeEventEffect.gameObject.SetActive (true);
				animeEventEffect.state.SetAnimation (0, "effect", true);
			}
			DefaultUI.CurtainOpen (1.0f, () => {
				DefaultUI.IsActiveAMoAdNative (true);
			});
            animeCustomer.state.SetAnimation (0, "animation", true);
		}));
	}
		
	/// <summary>
	/// キャバ嬢の画像
	/// </summary>
	IEnumerator SetCustomerCharacter(float wait = 0.1f, System.Action provisional = null, System.Action completion = null)
	{
		// The screen is blacked out while the previous model (child 0 of customerArea) is
		// destroyed and the prefab named by playCustomer._Object is loaded from Resources.
		DefaultUI.SetActiveBlack (true);
		if (customerArea.transform.childCount > 0) {
			DestroyObject (customerArea.transform.GetChild (0).gameObject);
		}
		// ハートメーターの設定
		DefaultUI.Footer.HeartMeterReset ();
		ResourceRequest request = Resources.LoadAsync<GameObject> ("Customers/" + playCustomer._Object);
		while (!request.isDone) {
			// Polls once per frame end until the asynchronous load finishes.
			yield return new WaitForEndOfFrame();
		}
		// ソファの画像反映
		UpdateSofa();
		var customer = Instantiate (request.asset) as GameObject;
	    customer.transform.SetParent (customerArea.transform);
		customer.transform.localScale = Vector3.one;
		customer.transform.localPosition = Vector3.zero;
		// animeCustomer is updated before provisional runs, so callbacks can already use the new
		// skeleton.
		animeCustomer = customer.GetComponent<SkeletonAnimation> ();
		if (provisional != null)
			provisional.Invoke ();
		// The black screen stays for wait seconds after provisional, then completion runs.
		yield return new WaitForSeconds(wait);
		DefaultUI.SetActiveBlack(false);
		if (completion != null)
			completion.Invoke ();
	}

	/// <summary>
	/// キャバ嬢の変更
	/// </summary>
	void ChangeCustomer (CustomerMode mode, CustomersRow customer = null)
	{
		// The mode and the wait flag are set first; IsEventCustomer below still reads the outgoing
		// customer, because the new playCustomer is assigned only at the end of this method.
		this.customerMode = mode;
		IsCharacterChangeWait = true;
		if (IsEventCustomer) {
			// Leaving an event customer skips the exit animation and calls the track-1 handler
			// directly, which starts ChangeCustomerStaging.
			this.OnCompletePlayerAnimation (this.animeCharacter.state, 1, 0);
		} else {
			// Otherwise the change call UI plays, and the player's exit animation on track 1
			// triggers the staging when it completes.
			DefaultUI.ChangeCall(() => {
				if (!this.IsEventMode) {
					this.animeCustomer.state.ClearTracks();
				this.animeCustomer.state.SetAnimation (0, "wait", false);
				}
				animeCharacter.state.ClearTracks ();
				animeCharacter.state.SetAnimation (1, SystemManager.SaveData.PlayerAnimation (RuiAnimeState.Out), false);
			});
		}
		//　キャバ嬢の設定
		if (customerMode == CustomerMode.Normal) {
			// カレントデータ以外のキャバ嬢を抽選
			var candidates = SystemManager.SaveData.AppearanceCustomers ();
			// Draws at random, by ordering on fresh Guids, from the allowed customers other than
			// the current one; with a single candidate that one is used even if it is the current
			// customer.
			if (candidates.Count > 1) {
				playCustomer = candidates.FindAll (obj => obj._CustomerID != playCustomer._CustomerID)
					.OrderBy (i => Guid.NewGuid ()).First ();
			} else {
				playCustomer = candidates.First ();
			}
		} else {
			// イベント用のキャバ嬢をランダムで抽選
			playCustomer = Customers.Instance.Rows.FindAll (obj => obj._MustLevel == 0)
				.OrderBy (i => Guid.NewGuid ()).First ();
		}
		// A customer passed in overrides the random draw; the draw still runs first.
		if (customer != null)
			playCustomer = customer;
	}

	/// <summary>
	/// 演出付きでキャバ嬢の変更
	/// </summary>
	void ChangeCustomerStaging ()
	{
		// Closes the curtain, then swaps the model with a 1 s black wait; the first callback
		// resets the table and the second applies the new customer and finishes the change by
		// mode.
		DefaultUI.IsActiveAMoAdNative(false);
		DefaultUI.CurtainClose (1.0f, () => {
			StartCoroutine(this.SetCustomerCharacter(1.0f, () => {
				// Destroy takes effect later in the frame, so the slot map is rebuilt as all free
				// directly rather than from childCount as UpdateShopStage does.
				adventAreas.ForEach ((area) => {
					foreach (Transform item in area) {
						DestroyObject (item.gameObject);
					}
				});
				areaIndexNode.Clear ();
				Enumerable.Range (0, SystemManager.SaveData.CurrentShop ()._TableSize).ToList ().ForEach ((value) => {
					this.areaIndexNode.Add (value, true);
				});
				if (IsEventMode) {
					// IsEventModeWait makes RandomSetProduct draw from the new customer's
					// products; because IsCharacterChangeWait is still set, these placements are
					// not written to TableItems and play no sound.
					IsEventModeWait = true;
					for (int i = 0; i < SystemManager.SaveData.CurrentShop()._TableSize; i++) {
						RandomSetProduct ();
					}
				} else {
					this.animeCustomer.state.ClearTracks();
					this.animeCustomer.state.SetAnimation (0, "wait", false);
				}
				// An active event frame means the outgoing customer was an event one, so the
				// normal music returns and the effect is hidden.
				if (this.eventEffectFrame.activeSelf) {
					SoundManager.PlayBGM ("table", 0.9f);
					eventEffectFrame.SetActive (false);
					animeEventEffect.state.ClearTracks();
					animeEventEffect.gameObject.SetActive (false);
				}
			}, () => {
				animeCharacter.state.ClearTracks();
				// カレントデータにキャバ嬢を適応
				SystemManager.SaveData.TableData.ResetCustomer (playCustomer);
				// Shared ending for the three event modes: idle player, the customer's "start"
				// animation outside the tutorial scene, then the curtain opens and either the
				// tutorial continues or OnCompleteEventStart waits for that animation to end.
				System.Action eventFinish = delegate {
					animeCharacter.state.SetAnimation (0, SystemManager.SaveData.PlayerAnimation (RuiAnimeState.Normal), true);
					animeCustomer.state.ClearTracks();
					if (TutorialManager.GetScene() != TutorialManager.Scene.MafieEvent) {
						animeCustomer.state.SetAnimation (0, "start", false);
					}
					DefaultUI.CurtainOpen (1.0f, () => {
						SoundManager.PlayBGM ("table_event", 0.9f);
						if (TutorialManager.GetScene() == TutorialManager.Scene.MafieEvent) {
							ShowTutorial ();
						} else {
						DefaultUI.IsActiveAMoAdNative (true);
							animeCustomer.state.Complete += OnCompleteEventStart;
                            }
					});
				};
				switch (customerMode) {
				case CustomerMode.Normal:{
						// 特別なイベントか
						SystemManager.SpecialEvent specialEvent = CheckSpecialEvent ();
						if (specialEvent != SystemManager.SpecialEvent.Noting) {
							charactersArea.SetActive (false);
							StartCoroutine (PlaySpecialEvent (specialEvent, () => {
								DefaultUI.IsActiveAMoAdNative (true);
							}));
						} else {
							// The player's entry on track 2 completes in
							// OnCompletePlayerAnimation, which clears IsCharacterChangeWait for
							// Normal mode.
							System.Action onNext = delegate {
								DefaultUI.CameraSPEffect.depth = 91;
								animeCharacter.state.SetAnimation (2, SystemManager.SaveData.PlayerAnimation (RuiAnimeState.In), false);
								DefaultUI.CurtainOpen (1.0f, () => {
									DefaultUI.IsActiveAMoAdNative (true);
								});
							};
							// When a movie interstitial may be offered, the dialog gives three
							// paths (watch, no, not today) and each one calls onNext after 1 s.
							if (SystemManager.SaveData.CanMovieInterstitial ()) {
								//動画広告の処理
								DefaultUI.CameraSPEffect.depth = 88;
								DefaultUI.MessageText (Google2uTextLocalize.Translate(Languages.rowIds.InterstialAdStartBoy), () => {
									DefaultUI.CloseTutorial ();
									DefaultDialog dialog = DefaultDialog.Instantiate (DialogStyle.Events, Google2uTextLocalize.Translate(Languages.rowIds.InterstialAdStartDialog));
									dialog.SetButtonYes (Google2uTextLocalize.Translate(Languages.rowIds.Yes), () => {
										SystemManager.AdfurikunMovieInterstitialAdStart ((status) => {
											Debug.Log ("adfuri " + status);
											switch (status) {
											// A finished or closed ad fills every table slot
											// before continuing; a failed one just continues;
											// other statuses do nothing here.
											case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.FinishedPlaying:
											case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.AdClose:
												// 動画視聴終了
												for (int i = 0; i < SystemManager.SaveData.CurrentShop ()._TableSize; i++) {
													RandomSetProduct ();
												}
												// 動画視聴コールバック破棄
												SystemManager.ADFMovieInterstitialCompletion = null;
												SystemManager.CallWaitForSeconds (1.0f, onNext);
											
												break;
											case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.FailedPlaying:
												// 動画視聴コールバック破棄
												SystemManager.ADFMovieInterstitialCompletion = null;
												SystemManager.CallWaitForSeconds (1.0f, onNext);
												break;
											}
										});
									});
									dialog.SetButtonNo (string.Empty, () => {
										SystemManager.CallWaitForSeconds (1.0f, onNext);
									});
									dialog.SetButtonEvent (Google2uTextLocalize.Translate(Languages.rowIds.DontDisplayToday), () => {
										SystemManager.CallWaitForSeconds (1.0f, onNext);
										// Besides continuing, this path marks the ad as not to be
										// shown again today.
										SystemManager.SaveData.DontDisplayTodayMovieInterstitial ();
									});
									dialog.Show ();
								},true);
							} else {
								onNext.Invoke();
							}
						}
					}
					break;
				case CustomerMode.Event_Dia:
					// OnClickPhone checks that a diamond is left before choosing this mode; one is
					// spent here.
					SystemManager.SaveData.Dia--;
					header.UpdateState ();
					eventFinish.Invoke ();
					break;
				case CustomerMode.Event_Ticket:
					// OnClickPhone checks for a ticket before choosing this mode; one is spent and
					// the badge updated.
					SystemManager.SaveData.EventTicket--;
					UpdateEventTicketBadge ();
					eventFinish.Invoke ();
					break;
				case CustomerMode.Event_Timer:
					// The timed special event is recorded as played before its message is shown.
					SystemManager.SaveData.PlayCustomerSpecialEvent ();
					DefaultUI.CameraSPEffect.depth = 88;
					DefaultUI.MessageText (Google2uStringLocalize.GetLocalize(Languages.rowIds.KajitaComming), () => {
						DefaultUI.CloseTutorial ();
						DefaultUI.CameraSPEffect.depth = 91;
						eventFinish.Invoke ();
					},true);
					break;
				}
			}));
		});
	}

	/// <summary>
	/// プレイヤーアニメーション終了
	/// </summary>
	void OnCompletePlayerAnimation (Spine.AnimationState state, int trackIndex, int loopCount)
	{
		// Track 1 is the player's exit and starts the staging; track 2 is the entry, after which
		// Normal mode clears the wait flag and loops the customer, while event mode leaves that to
		// OnCompleteEventStart.
		switch (trackIndex) {
		case 1:{
				// キャバ嬢の画像変更演出
				ChangeCustomerStaging ();
			}
			break;
		case 2:{
				this.animeCharacter.state.ClearTracks();
				animeCharacter.state.SetAnimation (0, SystemManager.SaveData.PlayerAnimation (RuiAnimeState.Normal), true);
				if (!IsEventMode) {
					IsCharacterChangeWait = false;
					animeCustomer.state.ClearTracks();
				animeCustomer.state.SetAnimation (0, "animation", true);
				}
				// During the tutorial each finished entry also advances the tutorial by one scene.
				if (TutorialManager.IsGameTutorials ()) {
					TutorialManager.NextScene ();
					ShowTutorial ();
				}
			}
			break;
		}
	}

	/// <summary>
	/// 演出完了
	/// </summary>
	void OnCompleteEventStart (Spine.AnimationState state, int trackIndex, int loopCount)
	{
		// Clears both wait flags, and the handler removes itself so later completions of the
		// customer's animations do not run it again.
		IsEventModeWait = false;
		IsCharacterChangeWait = false;
		animeCustomer.state.Complete -= OnCompleteEventStart;
		this.animeCustomer.state.SetAnimation (0, "animation", true);
		eventEffectFrame.SetActive (true);
		animeEventEffect.gameObject.SetActive (true);
        animeEventEffect.state.SetAnimation (0, "effect", true);
	}
		
	/// <summary>
	/// 特別なイベントか確認
	/// </summary>
	SystemManager.SpecialEvent CheckSpecialEvent ()
	{
		// The 100000000 target is checked before the 300000000 one, so when both are reported the
		// lower target is returned first.
		if (SystemManager.SpecialEventCheck (SystemManager.SpecialEvent.TargetAmount_100000000) != SystemManager.SpecialEvent.Noting) {
			// １億越え
			return SystemManager.SpecialEvent.TargetAmount_100000000;
		}
		if (SystemManager.SpecialEventCheck (SystemManager.SpecialEvent.TargetAmount_300000000) != SystemManager.SpecialEvent.Noting) {
			// ３億越え
			return SystemManager.SpecialEvent.TargetAmount_300000000;
		}
		return SystemManager.SpecialEvent.Noting;
	}

	/// <summary>
	/// 特別なイベント演出
	/// </summary>
	IEnumerator PlaySpecialEvent(SystemManager.SpecialEvent specialEvent, System.Action completion)
	{
		// The event value doubles as the illustration ID that is unlocked and attached to the new
		// "Event" line message.
		var illustID = (int)specialEvent;
		DefaultUI.SetActiveBlack (false);
		// Waits until no menu is open before the effect plays.
		while (DefaultUI.IsOpenMenus) {
			yield return null;
		}
		DefaultUI.IsActiveAMoAdNative (false);
		SystemManager.SaveData.UnlockIllust (illustID , Utilities.IllustState.New);
		SystemManager.SaveData.LineData.SetItem ("Event", illustID);
		DefaultUI.ShowSpecialEffect (specialEvent, () => {
			DefaultUI.CurtainOpen (1.0f);
		}, () => {
			// After the effect the curtain closes, the characters return with the player's entry
			// on track 2, and the line badge picks up the new message.
			DefaultUI.CurtainClose (1.0f, () => {
				charactersArea.SetActive (true);
				animeCharacter.state.SetAnimation (2, SystemManager.SaveData.PlayerAnimation (RuiAnimeState.In), false);
				UpdateLineBadge ();
				SystemManager.CallWaitForSeconds (0.5f, () => {
					DefaultUI.CurtainOpen (1.0f, () => {
						if (completion != null)
							completion.Invoke ();
					});
				});
			});
		});
	}

	/// <summary>
	/// キャバ嬢呼び出し
	/// </summary>
	void CustomerCall()
	{
		// Counts down by frame time; at zero the change is Normal unless the timed special event
		// is available and the phone is not ringing. IsCharacterChangeWait then stops Update from
		// calling this again until the change ends.
		SystemManager.SaveData.TableData.CustomerChangeTimeCount -= Time.deltaTime;
		if (SystemManager.SaveData.TableData.CustomerChangeTimeCount <= 0) {
			if (!SystemManager.SaveData.CanCustomerSpecialEvent ()) {
				ChangeCustomer (CustomerMode.Normal);
			} else if (isMovieAdVibeMode) {
				ChangeCustomer (CustomerMode.Normal);
			} else {
				ChangeCustomer (CustomerMode.Event_Timer);
			}
		}
	}

	/// <summary>
	/// プロダクト出現演出
	/// </summary>
	void HighPriceProductCall ()
	{
		// テーブルに並べる商品の設定
		ProductsRow highPriceProduct = null;
		// Picks the product with the highest current selling price among those the customer
		// allows. Ties keep the earlier one. If the list is empty, nothing is placed.
		SystemManager.SaveData.EnableNowCustomerProducts ().ForEach ((row) => {
			if (highPriceProduct != null) {
				if (highPriceProduct.GetCurrentSellingPrice() < row.GetCurrentSellingPrice()) {
					highPriceProduct = row;
				}
			} else {
				highPriceProduct = row;
			}
		});
		// The same highest-priced product is placed up to 3 times; SetProduct does nothing once no
		// slot is free.
		for (int i = 0; highPriceProduct != null && i < 3; i++) {
			SetProduct (highPriceProduct);
		}
	}

	/// <summary>
	/// くすぐった数の演出
	/// </summary>
	void HeartTap ()
	{
		// Only the HeartTap tutorial step reacts, and not during a customer change; the next step
		// shows 0.5 s later.
		if (!IsCharacterChangeWait) {
			if (TutorialManager.GetScene () == TutorialManager.Scene.HeartTap) {
				TutorialManager.NextScene ();
				SystemManager.CallWaitForSeconds (0.5f, () => {
					instance.ShowTutorial ();
				});
			}
		}
	}

	/// <summary>
	/// プロダクトの呼び出し
	/// </summary>
	void ProductsCall (float seconds)
	{
		// Catch-up after a pause: products arrive on a fixed 9.5 s cycle, and ProductCallTimeCount
		// is the time left until the next one, as the per-frame countdown keeps it. Example: count
		// 7.5 and seconds 30 give 30 - 7.5 = 22.5 left over, so 1 + (int)(22.5 / 9.5) = 3 products
		// are placed and the count becomes 9.5 - 22.5 % 9.5 = 6.
		if (seconds >= SystemManager.SaveData.TableData.ProductCallTimeCount) {
			seconds -= SystemManager.SaveData.TableData.ProductCallTimeCount;
			// Counts one product for the expired remainder plus one for each full 9.5 s cycle left
			// over.
			var count = (9.5f <= seconds) ? 1 + (int)(seconds / 9.5f) : 1;
			for (int i = 0; i < count; i++) {
				RandomSetProduct ();
				// Stops early once no slot is free, since further placements would do nothing.
				if (!this.areaIndexNode.ContainsValue(true))
					break;
			}
			// Carries the rest of the last cycle forward. When the pause is shorter than the
			// remaining cycle, this branch is skipped and the count is left unchanged.
			SystemManager.SaveData.TableData.ProductCallTimeCount = 9.5f - seconds % 9.5f;
		}
	}

	/// <summary>
	/// プロダクトの呼び出し
	/// </summary>
	void ProductsCall()
	{
		// On expiry the timer restarts at the current customer's own interval and one product is
		// placed; any overshoot below zero is dropped.
		SystemManager.SaveData.TableData.ProductCallTimeCount -= Time.deltaTime;
		if (SystemManager.SaveData.TableData.ProductCallTimeCount <= 0.0) {
			SystemManager.SaveData.TableData.ProductCallTimeCount = playCustomer.ProductCallTime ();
			RandomSetProduct ();
		}
	}

	/// <summary>
	/// プロダクトをランダム設置
	/// </summary>
	void RandomSetProduct ()
	{
		// Normal play draws from the products the save data enables for the current customer;
		// during an event fill it draws from EnableProducts for playCustomer. An empty list places
		// nothing.
		if (!IsEventModeWait) {
			// テーブルに並べる商品の設定
			var products = SystemManager.SaveData.EnableNowCustomerProducts ();
			if (products.Count > 0) {
				SetProduct (products.OrderBy (i => Guid.NewGuid()).First ());
			}
		} else {
			// テーブルに並べる商品の設定
			var products = SystemManager.SaveData.EnableProducts (playCustomer);
			if (products.Count > 0) {
				SetProduct (products.OrderBy (i => Guid.NewGuid()).First ());
			}
		}
	}

	/// <summary>
	/// テーブルに商品を設置
	/// </summary>
	void SetProduct(ProductsRow product)
	{
		// Takes the first free slot in the dictionary's enumeration order, and does nothing when
		// all are taken.
		if (areaIndexNode.ContainsValue (true)) {
			var areaIndex = areaIndexNode.First (arg => arg.Value).Key;
			SetProductItem (areaIndex, product);
		}
	}

	/// <summary>
	/// 指定座標に商品の設置
	/// </summary>
	void SetProductItem (int areaIndex, ProductsRow product)
	{
		// The slot is marked taken before the item exists, and tapping the item calls GetProduct
		// through its selected callback.
		areaIndexNode [areaIndex] = false;
		Transform parent = adventAreas [areaIndex];
		var productItem = Instantiate (this.ProductItemPrefab);
		productItem.product = product;
		productItem.areaIndex = areaIndex;
		productItem.selected = this.GetProduct;
		productItem.GetComponent<RectTransform> ().SetParent (parent);
		productItem.transform.localPosition = Vector3.zero;
		productItem.transform.localScale = Vector3.one;
		// Placements are saved and announced only after resume and outside a customer change; a
		// record with the same slot and product already present is not added twice.
		if (isResumeFinished && !IsCharacterChangeWait) {
			if (!SystemManager.SaveData.TableData.TableItems.Exists ((TableItem item) => {
				return item.AreaIndex == areaIndex && item.ProductID == product._ProductID;
			})) {
				SystemManager.SaveData.TableData.TableItems.Add (new TableItem () {
					ProductID = product._ProductID,
					AreaIndex = areaIndex
				});
			}
			SoundManager.PlaySE ("table_product_advent", 0.0f);
			// The ID_11 product also plays a cheer and slides the cheer text from x 1500 to -1500
			// over 1 s.
			if (product.Equals (Products.Instance.GetRow (Products.rowIds.ID_11))) {
				SoundManager.PlaySE ("table_cheer", 0.0f);
				txtCheer.transform.localPosition = new Vector2 (1500, 500);
				iTween.MoveTo (txtCheer.gameObject, iTween.Hash ("x", -1500, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear));
			}
		}
    }

	/// <summary>
	/// 商品の選択
	/// </summary>
	void GetProduct (int areaIndex, ProductsRow product)
	{
		// Frees the slot and removes the first saved record for it, whatever its product; when
		// none exists, Remove receives null and removes nothing.
		this.areaIndexNode [areaIndex] = true;
		TableItem tableItem = SystemManager.SaveData.TableData.TableItems.Find ((TableItem item) => {
			return item.AreaIndex == areaIndex;
		});
		SystemManager.SaveData.TableData.TableItems.Remove (tableItem);
		SoundManager.PlaySE ("table_product_get", 0.0f);
		// The price is read when the product is taken, so upgrades made while it sat on the table
		// count.
		SystemManager.SaveData.Money += product.GetCurrentSellingPrice ();
        header.UpdateState();
		if (TutorialManager.GetScene () == TutorialManager.Scene.GameIntro) {
			TutorialManager.NextScene ();
			SystemManager.CallWaitForSeconds (0.5f, () => {
				instance.ShowTutorial ();
			});
		}
	}

	/// <summary>
	/// ラインバッジの更新
	/// </summary>
	public void UpdateLineBadge ()
	{
		// The badge is hidden at zero; "D" prints the count as a plain integer.
		int count = SystemManager.SaveData.LineData.BadgeCount();
		if (count > 0) {
			lineBadgeFrame.SetActive (true);
			txtLineBadgeValue.text = count.ToString ("D");
		} else {
			lineBadgeFrame.SetActive (false);
		}
	}

	/// <summary>
	/// 電話バッジの更新
	/// </summary>
	public void UpdateEventTicketBadge()
	{
		int count = SystemManager.SaveData.EventTicket;
		if (count > 0) {
			ticketBadgeFrame.SetActive (true);
			txtTicketBadgeValue.text = count.ToString ("D");
		} else {
			ticketBadgeFrame.SetActive (false);
		}
	}

	/// <summary>
	/// 設定ボタンのタップ
	/// </summary>
	public void OnClickSettings ()
	{
		SoundManager.PlaySE ("system_ok", 0.0f);
		DefaultUI.ShowSettings ();
	}

	/// <summary>
	/// ダイアイテムボタンのタップ
	/// </summary>
	public void OnClickDiaItems ()
	{
		SoundManager.PlaySE ("system_ok", 0.0f);
		DefaultUI.ShowDiaItems ();
	}

	/// <summary>
	/// チャットボタンのタップ
	/// </summary>
	public void OnClickChat ()
	{
        SoundManager.PlaySE ("system_ok", 0.0f);
		DefaultUI.ShowChat ();
		UpdateLineBadge ();
	}

	/// <summary>
	/// 電話ボタンのタップ
	/// </summary>
	public void OnClickPhone ()
	{
		// Ignored during a customer change; the dialog is OK-only in the tutorial, has an extra
		// diamond button when tickets are left, and is yes/no otherwise.
		if (IsCharacterChangeWait)
			return;
		SoundManager.PlaySE ("system_ok", 0.0f);
		bool isTutorial = TutorialManager.GetScene () == TutorialManager.Scene.Phone;
		// The ticket count is shown with grouping, e.g. 1234 as "1,234".
		DefaultDialog dialog = DefaultDialog.Instantiate (isTutorial ? DialogStyle.OK : (SystemManager.SaveData.EventTicket > 0) ? DialogStyle.Events : DialogStyle.YesNo, 
			string.Format ("<size=52>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.KajitaCalling)+"\n</size><size=40>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.CanCallTimes)+"\n"+Google2uStringLocalize.GetLocalize(Languages.rowIds.After)+"</size>"+ "<size=54> {0} </size>" + "<size=40>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.Time)+"</size>", SystemManager.SaveData.EventTicket.ToString ("#,0")));
		if (isTutorial) {
			EnableButton (false, ButtonIndex.Phone);
			DefaultUI.CloseTutorial ();
			DefaultUI.ResetSpotlightUI ();
			// In the tutorial the phone button is disabled and the scene advances; the Yes below
			// then spends the ticket granted in the Phone step.
			TutorialManager.NextScene ();
		} else {
			dialog.SetButtonEvent (Google2uTextLocalize.Translate(Languages.rowIds.DiamondCalling), () => {
				DefaultDialog diaDialog = DefaultDialog.Instantiate (DialogStyle.YesNo, 
					string.Format ("<size=52>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.KajitaCallingDiamond)+"\n</size><size=40>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.CanCallTimes)+"\n"+Google2uStringLocalize.GetLocalize(Languages.rowIds.After)+ "</size>"+ "<size=54> {0} </size>" + "<size=40>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.Time)+"</size>", SystemManager.SaveData.Dia.ToString ("#,0")));
				diaDialog.SetButtonYes(string.Empty, () => {
					// A diamond call goes ahead only with at least one diamond; otherwise a dialog
					// leads to the diamond shop.
					if (SystemManager.SaveData.Dia > 0) {
						this.ChangeCustomer (CustomerMode.Event_Dia);
					} else {
						var noDialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.NoDiamonds));
						noDialog.SetButtonYes(string.Empty, () => {
							DefaultUI.ShowDiaItems();
						});
						noDialog.Show();
					}

				});
				diaDialog.Show ();
			});
		}
		dialog.SetButtonYes (string.Empty, () => {
			// Yes spends a ticket when one is left; without tickets it offers the same diamond
			// call as the event button.
			if (SystemManager.SaveData.EventTicket > 0) {
				this.ChangeCustomer (CustomerMode.Event_Ticket);
			} else {
				DefaultDialog diaDialog = DefaultDialog.Instantiate (DialogStyle.YesNo, 
					 "<size=52>" + Google2uStringLocalize.GetLocalize(Languages.rowIds.NoItems) + "\n" +Google2uStringLocalize.GetLocalize(Languages.rowIds.CallUsingOneDIamond) + "\n" + Google2uStringLocalize.GetLocalize(Languages.rowIds.KajitaCalling) + "\n</size><size=40>" + Google2uStringLocalize.GetLocalize(Languages.rowIds.CanCallTimes) +"\n" +Google2uStringLocalize.GetLocalize(Languages.rowIds.After) +"</size>"+ string.Format ("<size=54> {0} </size>", SystemManager.SaveData.Dia.ToString ("#,0")) + "<size=40>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.Time)+"</size>");
				diaDialog.SetButtonYes(string.Empty, () => {
					if (SystemManager.SaveData.Dia > 0) {
						this.ChangeCustomer (CustomerMode.Event_Dia);
					} else {
						var noDialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.NoDiamonds));
						noDialog.SetButtonYes(string.Empty, () => {
							DefaultUI.ShowDiaItems();
						});
						noDialog.Show();
					}
				});
				diaDialog.Show ();
			}
		});
		dialog.Show ();
	}

	/// <summary>
	/// シェアボタンのタップ
	/// </summary> 
	public void OnClickShare ()
	{	
		// In the Sales tutorial step the spotlight and black screen are cleared before the share
		// dialog opens.
		if (TutorialManager.GetScene () == TutorialManager.Scene.Sales) {
			DefaultUI.ResetSpotlightUI ();
			DefaultUI.SetActiveBlack (false);
		}
		SoundManager.PlaySE ("system_ok", 0.0f);
		DefaultDialog dialog = DefaultDialog.Instantiate (DialogStyle.Share,
			                      "<size=52>"+Google2uStringLocalize.GetLocalize(Languages.rowIds.TutorialWaiterMessage1) + "\n</size><size=40>" +Google2uStringLocalize.GetLocalize(Languages.rowIds.TutorialWaiterMessage2)+"</size>");
		dialog.shareItems.ShareText = Google2uStringLocalize.GetLocalize(Languages.rowIds.AppDescLink);
		dialog.ShareCompletion = (isSucceeded, type) => {
			// The bonus is taken only after a successful share while it is still available, and
			// the sales button is hidden once it is gone.
			if (isSucceeded && SystemManager.SaveData.IsShareBonus()) {
				uiButtons [(int)ButtonIndex.Sales].gameObject.SetActive (false);
				SystemManager.SaveData.TakeShareBonus();
				UpdateEventTicketBadge ();
			}
			// In the Sales step the tutorial advances after the share finishes, or through the Yes
			// button set below.
			if (TutorialManager.GetScene () == TutorialManager.Scene.Sales) {
				TutorialManager.NextScene ();
				ShowTutorial ();
			}
		};
		if (TutorialManager.GetScene () == TutorialManager.Scene.Sales) {
			dialog.SetButtonYes(string.Empty, () => {
				TutorialManager.NextScene ();
				ShowTutorial ();
			});
		}
		dialog.Show ();
	}

	/// <summary>
	/// 動画視聴成功
	/// </summary>
	void MovieSuccess ()
	{
		// Records the watched movie event, hides the movie button and grants one event ticket.
		SystemManager.SaveData.PlayMovieEvent ();
		uiButtons [(int)ButtonIndex.Movie].gameObject.SetActive (false);
		SystemManager.SaveData.EventTicket++;
		DefaultDialog.Instantiate (DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.MoveReward)).Show ();
		UpdateEventTicketBadge ();
	}

	/// <summary>
	/// 動画ボタンのタップ
	/// </summary>
	public void OnClickMovieAd ()
	{
		// Stops the ringing first, since the player has answered; only a fully played ad grants
		// the reward.
		PhoneShakeFinished ();
		DefaultUI.MessageText(Google2uStringLocalize.GetLocalize(Languages.rowIds.MovieMessageTitle), () => {
			DefaultUI.CloseTutorial();
			var dialog = DefaultDialog.Instantiate(DialogStyle.YesNo, Google2uStringLocalize.GetLocalize(Languages.rowIds.MovieMessage));
			dialog.SetButtonYes(Google2uStringLocalize.GetLocalize(Languages.rowIds.MovieWatch), () => {
				SystemManager.AdfurikunMovieAdStart ((status) => {
					switch (status) {
					case AdfurikunMovieRewardUtility.ADF_MovieStatus.FinishedPlaying:
						MovieSuccess ();
						break;
					}
				});
			});
			dialog.SetButtonNo(Google2uStringLocalize.GetLocalize(Languages.rowIds.MoveClose), null);
			dialog.Show();
		},true);
	}

	/// <summary>
	/// デバッグボタンのタップ
	/// </summary>
	public void OnClickDebugButton (int index)
	{ 
		// Debug actions: 0 hides the panel, 1 fills the table, 2 makes the same choice as
		// CustomerCall, 3 forces the timed event, 4 completes the tutorial and reloads, 5 wipes
		// saved data and returns to the init scene.
		switch (index) {
		case 0:
			debugPanel.gameObject.SetActive (false);
			break;
		case 1:
			for (int i = 0; i < SystemManager.SaveData.CurrentShop()._TableSize; i++) {
				RandomSetProduct ();
			}
			break;
		case 2:
			if (!SystemManager.SaveData.CanCustomerSpecialEvent ()) {
				ChangeCustomer (CustomerMode.Normal);
			} else if (isMovieAdVibeMode) {
				ChangeCustomer (CustomerMode.Normal);
			} else {
				ChangeCustomer (CustomerMode.Event_Timer);
			}
			break;
		case 3:
			ChangeCustomer (CustomerMode.Event_Timer);
			break;
		case 4:
			TutorialManager.SetScene (TutorialManager.Scene.Completed);
			FadeManager.LoadLevel ("game", 1f, null);
			DefaultUI.Footer.EnableButtons (true);
			EnableButtons (true);
			break;
		case 5:
			PlayerPrefs.DeleteAll ();	
			SystemManager.SaveData.Initialize ();
			UnityEngine.SceneManagement.SceneManager.LoadScene ("init");
			break;
		}
	}
}
