/*
 * Shows the detail panel for one ItemsRow and offers purchase with money and, when the item is not
 * free, with dia. ShowWithItem stores the item, activates the panel and fills its texts. Each
 * purchase button is enabled only when the saved balance covers its price, and its child graphics
 * are grayed otherwise. A purchase click calls Selected or DiaSelected with the stored item. The
 * button is then disabled for half a second and rechecked against the balance at that point. Close
 * hides the panel and then calls Closed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
using Google2u;
using AssetBundles;
using Utilities;

public class ShoppingItemDetail : MonoBehaviour {
	public Button	btnClose;
	[Header("商品")]
	public Image	imgItem;		//商品の画像
	public Text		txtAppealValue;	//魅力レベルの値
	public Text		txtName;		//商品の名前
	[Header("お金")]
	public Text		txtHoldMoneyValue;	//お金の所持金
	public Text		txtPriceMoneyValue;	//お金の値段
	public Button	btnPurchase;		//お金で購入するボタン
	[Header("ダイヤ")]
	public GameObject	groupDiaStatus;
	public Text		txtHoldDiaValue;	//ダイヤの所持金
	public Text		txtPriceDiaValue;	//ダイヤの値段
	public Button	btnDiaPurchase;		//ダイヤで購入するボタン
	
	public Sprite	imgSpecialItem;	//特別な食べ物の画像

	/// <summary>
	/// Set only by ShowWithItem and read by both purchase paths and WaitOn, so the panel must be
	/// shown with an item before any button is used.
	/// </summary>
	private ItemsRow _item;

	public ItemDelegate Selected;
	public ItemDelegate DiaSelected;
	public Action Closed;
	
	public void ShowWithItem(ItemsRow item) {
		_item = item;
		
		gameObject.SetActive(true);

		txtName.text = Google2uStringLocalize.Name (_item);
		txtAppealValue.text = "+ " + _item._AppealPoint.ToString("#,0");

		// Special items use the fixed special sprite; every other type loads its sprite from the bundle.
		if (_item._Type != (int)ItemType.Special) {
			AssetBundleManager.LoadingAssetBundle ("sprites/items", assetbundle => {
				// Item ID 12 loads the sprite "id_12.png" once the bundle is ready.
				imgItem.sprite = assetbundle.LoadAsset<Sprite> ("id_" + item._ItemID + ".png");
			});
		} else {
			imgItem.sprite = imgSpecialItem;
		}
			
		txtHoldMoneyValue.text = SystemManager.SaveData.Money.ToString ("#,0") + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Yen);
		txtPriceMoneyValue.text = item._GameMoney.ToString ("#,0") + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Yen);
		// Equal amounts are enough: money 1,000 against price 1,200 gives false, so the button is
		// disabled and tinted gray.
		var isEnoghMoney = SystemManager.SaveData.Money >= item._GameMoney;
		btnPurchase.enabled = isEnoghMoney;
		// Tints every Graphic under the button, including its background and label, to match the
		// enabled state.
		btnPurchase.GetComponentsInChildren< Graphic > ().ToList ().ForEach(delegate(Graphic graphic) {
			graphic.color = isEnoghMoney ? Color.white : Color.gray;
		});

		// For items that IsFree reports as not free, the dia group and button are shown and
		// checked the same way as money.
		if(!ExtendObject.IsFree(item)) {
			groupDiaStatus.SetActive(true);
			btnDiaPurchase.gameObject.SetActive (true);
			txtHoldDiaValue.text = SystemManager.SaveData.Dia.ToString ("#,0") + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Piece);
			txtPriceDiaValue.text = item._PurchaseMoney.ToString ("#,0") + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Piece);
			var isEnoghDia = SystemManager.SaveData.Dia >= item._PurchaseMoney;
			btnDiaPurchase.enabled = isEnoghDia;
			btnDiaPurchase.GetComponentsInChildren < Graphic>().ToList ().ForEach(delegate(Graphic graphic) {
				graphic.color = isEnoghDia ? Color.white : Color.gray;
			});

		} else {
			groupDiaStatus.SetActive(false);
			btnDiaPurchase.gameObject.SetActive (false);
		}

		// During the AppealUping tutorial scene the close button is hidden and the spotlight is
		// moved onto this panel, so the player cannot leave it that way.
		if(TutorialManager.GetScene() == TutorialManager.Scene.AppealUping) {
			btnClose.gameObject.SetActive(false);
			DefaultUI.ResetSpotlightUI();
			DefaultUI.SpotlightUI(gameObject, string.Empty, true);
		}
	}

	//購入ボタン
	public void OnClickPurchase() {
		SoundManager.PlaySE ("system_ok");

		if(Selected != null) {
			Selected.Invoke(_item);
		}
		// Blocks repeated clicks; after 0.5 seconds WaitOn re-enables the button only if the
		// balance left by the Selected handler still covers the price, e.g. 3,000 before and 2,000
		// after a 1,000 purchase.
		btnPurchase.enabled = false;
		StartCoroutine(WaitOn());
	}

	IEnumerator WaitOn() {
		yield return new WaitForSeconds(0.5f);
		// Only the enabled state is rechecked here; the gray tint set in ShowWithItem is not
		// updated.
		btnPurchase.enabled = SystemManager.SaveData.Money >= _item._GameMoney;
	}

	//ダイヤで購入
	public void OnClickDiaPurchase() {
		SoundManager.PlaySE ("system_ok");

		if(DiaSelected != null) {
			DiaSelected.Invoke(_item);
		}
		btnDiaPurchase.enabled = false;
		// Same half-second lock as the money button, with the dia balance and price checked again
		// when it runs.
		SystemManager.CallWaitForSeconds(0.5f, () => {
			btnDiaPurchase.enabled = SystemManager.SaveData.Dia >= _item._PurchaseMoney;
		});
	}
	
	//閉じるボタン
	public void OnClickClose() {
		SoundManager.PlaySE ("system_cancel");

		// The panel is hidden before Closed runs, so the handler sees it inactive.
		gameObject.SetActive(false);
		if(Closed != null) {
			Closed();
		}
	}
}
