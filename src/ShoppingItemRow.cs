/*
 * Shows one purchasable item as a list row and reports taps on it. Assigning Item fills the name,
 * money price, either the dia price or the lock state, the icon and the appeal text. LockIcon
 * shows the black overlay and disables the row's Button, and BuyItem uses that overlay to choose
 * between a not-available dialog and the selected delegate.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using Utilities;
using AssetBundles;

public class ShoppingItemRow : MonoBehaviour {
	public Image	imgIcon;		//アイテムのアイコン
	public Text		txtName;		//アイテムの名前
	public Image	imgBlackOut;	//鍵の黒い部分
	public Text		txtPrice;		//アイテムの値段
	public Text		txtDia;			//アイテムのダイヤの値段
	public Text		txtAppealPoint;	//アイテムの集客力

	public ItemDelegate selected;

	private ItemsRow item;
	public ItemsRow Item {
		get {
			return item;
		}
		set {
			item = value;
			txtName.text = Google2uStringLocalize.Name(item);
			txtPrice.text = item._GameMoney.ToString("#,0") + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Yen);

			ItemType itemType = (ItemType)item._Type;
			// Non-free items show a dia price and are never locked here; free items are locked at
			// appeal level 10, or otherwise whenever CanShowItem returns false.
			if(itemType != ItemType.Free) {
				txtDia.text = item._PurchaseMoney.ToString("#,0") + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Piece);
			} else {
				if(SystemManager.SaveData.AppealLevel == 10) {
					LockIcon(true);
				} else {
					LockIcon(!SystemManager.SaveData.CanShowItem(item));
				}
			}

			//写真
			if(itemType != ItemType.Special) {
				AssetBundleManager.LoadingAssetBundle("sprites/items", assetbundle => {
					imgIcon.sprite = assetbundle.LoadAsset<Sprite>("id_" + item._ItemID + ".png");
				});
			}

			txtAppealPoint.text = "+" + item._AppealPoint.ToString("#,0");
		}
	}

	//プレイヤーの魅力度により鍵をかける
	public void LockIcon(bool isLock = true) {
		imgBlackOut.enabled = isLock;
		GetComponent<Button>().enabled = !isLock;
	}

	public void BuyItem() {
		SoundManager.PlaySE ("system_ok");

		// The overlay's enabled flag serves as the lock state, so a locked row shows the dialog
		// instead of reporting the item.
		if(imgBlackOut.enabled) {
			DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.CurrentlyNotAvailable)).Show();
		} else {
			if(selected != null) {
				selected.Invoke(item);
			}
		}
	}
}
