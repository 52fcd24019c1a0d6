/*
 * Shows the detail panel for one shop: image, name, table count and required appeal level, plus
 * the player's money and the upgrade cost. The upgrade button is enabled only when both appeal
 * level and money are enough. An upgrade click only passes the shop to Selected, which handles the
 * purchase; a close hides the panel and raises Closed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using Google2u;
using static Google2u.Languages;
using AssetBundles;

public class ShopItemDetail : MonoBehaviour
{
    public Button btnClose;

    [Header("店舗")]
    public Image imgShop;
    public Image imgShopShadow;
    public Text txtName;
    public Text txtTableCount;
    public Text txtAppealLevel;

    [Header("お金")]
    public Text txtHoldMoneyValue;
    public Text txtUpgradeCostValue;
    public Button btnUpgrade;

    private ShopsRow _shop;

    public Action Closed;
    public ShopDelegate Selected;

    public void ShowWithShop(ShopsRow shop)
    {

        this.gameObject.SetActive(true);

        _shop = shop;

        // The sprite callback reads _shop, so it uses the shop shown last when the bundle finishes
        // loading.
        AssetBundleManager.LoadingAssetBundle("sprites/shops", (assetBundle) => {
            imgShop.sprite = assetBundle.LoadAsset<Sprite>("id_" + _shop._ShopID + ".png");
        });

        txtName.text = _shop._Name;

        txtTableCount.text = string.Format(Google2uStringLocalize.GetLocalize(rowIds.AmountOfMerchandise), _shop._TableSize);//商品の数
        txtAppealLevel.text = string.Format(Google2uStringLocalize.GetLocalize(rowIds.RequiredChameLevel), _shop._UnlockLevel);//アピールレベルが足りません

        txtHoldMoneyValue.text = SystemManager.SaveData.Money.ToString("#,0") + Google2uStringLocalize.GetLocalize(rowIds.Yen);
        txtUpgradeCostValue.text = shop._Cost.ToString("#,0") + Google2uStringLocalize.GetLocalize(rowIds.Yen);

        // Either shortfall disables upgrading; for example, appeal level 5 against unlock level 6
        // disables it even with enough money. Equal values pass.
        if (SystemManager.SaveData.AppealLevel < _shop._UnlockLevel || SystemManager.SaveData.Money < shop._Cost)
        {
            btnUpgrade.enabled = false;
            // Turning the component off does not change how it looks, so each child graphic is
            // grayed as well.
            btnUpgrade.GetComponentsInChildren<Graphic>().ToList().ForEach((g) => {
                g.color = Color.gray;
            });
        }
        else
        {
            btnUpgrade.enabled = true;
            btnUpgrade.GetComponentsInChildren<Graphic>().ToList().ForEach((g) => {
                g.color = Color.white;
            });
        }

        // During the shop-upgrade tutorial the close button is hidden so the player must upgrade;
        // at any other time it shows.
        btnClose.gameObject.SetActive(true);
        if (TutorialManager.GetScene() == TutorialManager.Scene.ShopUpgrade)
        {
            btnClose.gameObject.SetActive(false);
            DefaultUI.ResetSpotlightUI();
            DefaultUI.SpotlightUI(this.gameObject);
        }

    }

    public void OnClickClose()
    {
        SoundManager.PlaySE("system_cancel");

        this.gameObject.SetActive(false);
        // Unlike the product panel, this raises Closed on every close.
        if(Closed != null) Closed();
    }

    public void OnClickUpgrade()
    {
        SoundManager.PlaySE("system_ok");

        if(Selected != null) Selected(_shop);
    }
}
