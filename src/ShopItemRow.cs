/*
 * Fills one entry of the shop list from a ShopsRow and reports clicks on it. Assigning the shop
 * property loads the shop picture from the "sprites/shops" bundle and writes the localized labels.
 * It then compares the shop ID with the saved current shop ID to pick one of four display states.
 * ClickShop plays a sound and hands the stored row to the selected delegate.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using Utilities;
using AssetBundles;

public class ShopItemRow : MonoBehaviour {
	public Image imgShop;					//店舗のボタン画像
	public Image imgShopShadow;				//店舗の影
	public Text txtOpen;					//営業中の文字
	public Text txtRank;					//ランクの文字
	public Text txtTableCount;				//机の数の文字
	public Text txtAppealLevel;				//魅力レベルの文字
	public Text txtUpgradeCost;				//リモデルの値段の文字
	public Image imgQuestion;				//「？」の画像
	public Image imgBlack;					//黒板（選択不可）
	public Image imgFullBlack;				//黒板（リモデル済み）

	public ShopItemDelegate selected;

	private ShopsRow _shop;
	public ShopsRow shop {
		get {
			return _shop;
		}
		set {
			_shop = value;

			//写真
			AssetBundleManager.LoadingAssetBundle("sprites/shops", assetbundle => {
				// Runs when the bundle has loaded and reads _shop at that moment; shop ID 3 loads
				// the sprite "id_3.png".
				imgShop.sprite = assetbundle.LoadAsset<Sprite>("id_" + _shop._ShopID + ".png");
			});

			//店名
			txtRank.text = _shop._Name;

			//机の数
			txtTableCount.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.AmountOfMerchandise),_shop._TableSize);

			//魅力レベル
			txtAppealLevel.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.RequiredChameLevel),_shop._UnlockLevel);

			//リモデル値段
			txtUpgradeCost.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.RequiredCharge),_shop._Cost.ToString("#,0"));

			//魅力レベルとリモデル表記の調整
			if(_shop._ShopID == 1) {
				// Shop 1 shows no unlock level or remodel cost, so the formatted texts are blanked
				// again.
				txtAppealLevel.text = string.Empty;
				txtUpgradeCost.text = string.Empty;
			}

			//現在営業中の店なら、現在営業中の表示させて、シャドーを消して、クリック不可にする
			if(_shop._ShopID == SystemManager.SaveData.ShopID) {
				txtOpen.gameObject.SetActive(true);
				imgShopShadow.enabled = false;
				// Each branch only switches overlays on or disables the Button and none switches
				// them back, so a row relies on a freshly instantiated object, as ShopItems
				// provides.
				GetComponent<Button>().enabled = false;
			} else if(_shop._ShopID == SystemManager.SaveData.ShopID + 1) {
				//現在購入できるのは、ここを抜ける

			} else if(_shop._ShopID < SystemManager.SaveData.ShopID) {
				//すでに購入済みなら、黒板を出して、シャドーを消して、クリック不可にする
				imgFullBlack.gameObject.SetActive(true);
				imgShopShadow.enabled = false;
				GetComponent<Button>().enabled = false;

			} else {
				//シークレット解放前なら、隠してクリック不可にする
				imgBlack.gameObject.SetActive(true);
				imgQuestion.gameObject.SetActive(true);
				txtTableCount.text = "???";
				txtAppealLevel.text = "???";
				txtUpgradeCost.text = "???";
				GetComponent<Button>().enabled = false;
			}
		}
	}

	public void ClickShop() {
		SoundManager.PlaySE ("system_ok");

		if(selected != null) {
			// Passes the stored row, which stays null if shop was never assigned.
			selected.Invoke(_shop);
		}
	}
}
