/*
 * Shows one product's detail panel and lets the player buy its next rank. ShowWithProduct fills
 * the labels, images and purchase button from the product row and the save data. It then branches
 * on the tutorial scene: in the menu and product-upgrade scenes it spotlights the panel or
 * advances the tutorial, and otherwise it checks for newly arrived customers. OnClickPurchars
 * levels the product up and sets isUpdated, then redraws by calling ShowWithProduct again after a
 * delay or a special effect. OnClickClose hides the panel and raises Closed only once a purchase
 * has set isUpdated.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using System.Collections.Generic;
using Google2u;
using static Google2u.Languages;
using AssetBundles;
using Utilities;

public class ProductMenuDetail : MonoBehaviour
{
    public Button btnClose;

    [Header("商品画像")]
    public Image imgDrinkProduct;
    public Image imgDrinkProductShadow;
    public Image imgFoodProduct;
    public Image imgFoodProductShadow;
    public Text txtStatus;

    [Header("ステータス")]
    public Text txtShopLevel;
    public Text txtRank;
    public Text txtMaxRankMessage;
    public VerticalLayoutGroup vLayoutGroup;
    public Text txtSellingRank;
    public Text txtSellingPriceValue;
    public Text txtMoneyValue;
    public Text txtPurchasePriceValue;
    public Button btnPurchase;

    public Transform animationStars;

    /// <summary>
    /// Set by a purchase and not cleared anywhere in this class, so after the first purchase every
    /// later close raises Closed.
    /// </summary>
    private bool isUpdated;
    private ProductsRow _product; // 表示対象の食材が保持されている
    /// <summary>
    /// Customers that were enabled and on at the previous CheckReleaseCustomers call; it starts
    /// empty, so the first check records a baseline and announces nothing.
    /// </summary>
    private List<CustomersRow> releasedCustomers = new List<CustomersRow>();

    /// <summary>
    /// ProductMenuItems sets this to its Show, so the list is rebuilt after a purchase.
    /// </summary>
    public Action Closed;

    /// <summary>
    /// Safe to call again on the same panel: each call resets every visibility toggle it uses, and
    /// the purchase redraw relies on that.
    /// </summary>
    public void ShowWithProduct(ProductsRow product)
    {
        _product = product;

        this.gameObject.SetActive(true);


        // The star effect shows only right after a purchase, so a fresh show hides it.
        animationStars.gameObject.SetActive(false);

        // Level 0 means not yet stocked: the silhouette shadow and the required shop level show,
        // and the price block hides.
        bool isReleased = product.GetCurrentLevel() > 0;

        // レベル限界
        bool isSellingPriceMax = product.GetCurrentLevel() == 30;

        // Type 1 selects the drink images; any other type uses the food images.
        bool isDrink = product._Type == 1;

        imgDrinkProduct.gameObject.SetActive(isDrink);
        imgFoodProduct.gameObject.SetActive(!isDrink);
        (isDrink ? imgDrinkProductShadow : imgFoodProductShadow).gameObject.SetActive(!isReleased);
        // The sprite arrives asynchronously; the callback reads _product, so a later
        // ShowWithProduct call before loading ends picks the newer product's ID.
        AssetBundleManager.LoadingAssetBundle("sprites/products", (assetBundle) => {
            (isDrink ? imgDrinkProduct : imgFoodProduct).sprite = assetBundle.LoadAsset<Sprite>("ID_" + _product._ProductID + ".png");
        });

        txtShopLevel.gameObject.SetActive(!isReleased);
        // Example: a locked product with _ShopLevel 3 shows the localized label followed by " :
        // 3".
        txtShopLevel.text = isReleased ? string.Empty : string.Format(Google2uStringLocalize.GetLocalize(rowIds.RequiredShopLevel) + " : {0}", _product._ShopLevel);
        txtStatus.gameObject.SetActive(!isReleased);
        txtStatus.text = Google2uStringLocalize.GetLocalize(isReleased ? rowIds.GoodsArrived : rowIds.GoodsArriving);

        // The parent of the selling price text, the price and purchase block, shows only for
        // stocked products below the level cap.
        txtSellingPriceValue.transform.parent.gameObject.SetActive(!isSellingPriceMax && isReleased);
        txtRank.gameObject.SetActive(isSellingPriceMax);
        txtMaxRankMessage.gameObject.SetActive(isSellingPriceMax);
        vLayoutGroup.gameObject.SetActive(!isSellingPriceMax);

        if (isSellingPriceMax)
        {
            // At the cap the localized message gets the selling price with digit grouping, such as
            // 12000 shown as 12,000 under comma grouping.
            txtMaxRankMessage.text = string.Format(Google2uStringLocalize.GetLocalize(rowIds.TheTopRank), product.GetCurrentSellingPrice().ToString("#,0"));
            txtRank.text = string.Format("Rank {0}", product.GetCurrentLevel());
        }
        else
        {
            txtSellingRank.text = string.Format("Rank {0}", product.GetCurrentLevel());
            txtSellingPriceValue.text = product.GetCurrentSellingPrice().ToString("#,0") + Google2uStringLocalize.GetLocalize(rowIds.Yen);
            txtMoneyValue.text = SystemManager.SaveData.Money.ToString("#,0") + Google2uStringLocalize.GetLocalize(rowIds.Yen);
            txtPurchasePriceValue.text = product.GetCurrentPurchasePrice().ToString("#,0") + Google2uStringLocalize.GetLocalize(rowIds.Yen);


            // Buying needs both money of at least the purchase price and a shop ID of at least
            // _ShopLevel; for example, money 5,000 against a price of 6,000 leaves the button off.
            bool isEnoghMoney = SystemManager.SaveData.Money >= product.GetCurrentPurchasePrice();// Price to level up
            bool isMustShopLevel = SystemManager.SaveData.ShopID >= product._ShopLevel; // レベルアップに必要なお店のレベル

            // Disabling the Button component does not change its look, so every child Graphic is
            // tinted to match.
            btnPurchase.enabled = isEnoghMoney && isMustShopLevel;
            btnPurchase.GetComponentsInChildren<Graphic>().ToList().ForEach((graphic) => {
                graphic.color = isEnoghMoney && isMustShopLevel ? Color.white : Color.gray;
            });

            if (btnPurchase.enabled)
            {
                // Example: at rank 4 with buying allowed this reads "Rank 4 ▶ Rank 5", with the
                // current rank wrapped in a rich-text size tag.
                txtRank.text = string.Format("<size=34>Rank {0}</size> ▶ Rank {1}", product.GetCurrentLevel(), product.GetCurrentLevel() + 1);
            }
            else
            {
                txtRank.text = string.Format("Rank {0}", product.GetCurrentLevel());
            }

            vLayoutGroup.spacing = 20;
        }

        // In the menu tutorial the panel cannot be closed. Once four or more product levels are
        // saved, the list is shown again and the tutorial advances; half a second later the black
        // overlay is removed and the next tutorial shows. Before that point only the spotlight is
        // set.
        if (TutorialManager.GetScene() == TutorialManager.Scene.Menu)// チュートリアル用
        {
            btnClose.gameObject.SetActive(false);

            if (SystemManager.SaveData.ProductLevels.Count >= 4)
            {
                FindObjectOfType<ProductMenuItems>().Show();
                DefaultUI.ResetSpotlightUI();
                TutorialManager.NextScene();

                SystemManager.CallWaitForSeconds(0.5f, () => {
                    DefaultUI.SetActiveBlack(false);
                    GameLogic.Instance().ShowTutorial();
                });
            }
            else
            {
                DefaultUI.ResetSpotlightUI();
                DefaultUI.SpotlightUI(this.gameObject);
            }
        }
        else if (TutorialManager.GetScene() == TutorialManager.Scene.ProductUpgrade)// チュートリアル用
        {
            // チュートリアル（ティラミス）
            if (SystemManager.SaveData.ProductLevels.Find((ProductLevel p) => { return p.ProductID == 1 && p.Level == 2; }) == null)
            {
                // Reached while no saved ProductLevel has ProductID 1 at Level 2, so the panel
                // stays spotlighted with no close button until that purchase is made.
                btnClose.gameObject.SetActive(false);
                DefaultUI.ResetSpotlightUI();
                DefaultUI.SpotlightUI(this.gameObject);
            }
            else
            {
                // Once that level exists, the tutorial advances the same way as in the menu scene.
                FindObjectOfType<ProductMenuItems>().Show();
                DefaultUI.ResetSpotlightUI();
                TutorialManager.NextScene();

                SystemManager.CallWaitForSeconds(0.5f, () => {
                    DefaultUI.SetActiveBlack(false);
                    GameLogic.Instance().ShowTutorial();
                });
            }
        }
        else
        {
            // Outside both tutorial scenes, every show also runs the customer arrival check.
            CheckReleaseCustomers();
        }
    }

    public void OnClickClose()
    {
        SoundManager.PlaySE("system_cancel");

        this.gameObject.SetActive(false);
        if (isUpdated && Closed != null) Closed();
    }

    /// <summary>
    /// Sets each direct child of animationStars spinning without end around its local Y axis, one
    /// turn every 2 seconds; the parent's active flag decides when they are seen.
    /// </summary>
    private void Start()
    {
        foreach (Transform star in animationStars)
        {
            iTween.RotateBy(star.gameObject, iTween.Hash("y", 360, "time", 2f, "islocal", true, "looptype", iTween.LoopType.loop));
        }

    }

    /// <summary>
    /// Depends on ShowWithProduct having set _product; the button is enabled there only when money
    /// and shop level are enough.
    /// </summary>
    public void OnClickPurchars()
    {
        SoundManager.PlaySE("system_ok");
        SoundManager.PlaySE("level_up");

        // Checked before LevelUp, so it sees the level from before the purchase: a first purchase
        // switches the status to arrived and removes the silhouette shadow.
        if (_product.GetCurrentLevel() == 0)
        {
            txtStatus.text = Google2uStringLocalize.GetLocalize(rowIds.GoodsArrived);

            if (_product._Type == 1)
                imgDrinkProductShadow.gameObject.SetActive(false);
            else
                imgFoodProductShadow.gameObject.SetActive(false);
        }

        animationStars.gameObject.SetActive(true);
        txtStatus.gameObject.SetActive(true);
        txtShopLevel.gameObject.SetActive(false);
        // The button stays off until the redraw checks it again, so it cannot be pressed twice
        // during the animation.
        btnPurchase.enabled = false;
        btnPurchase.GetComponentsInChildren<Graphic>().ToList().ForEach((graphic) => {
            graphic.color = Color.gray;
        });

        _product.LevelUp();
        isUpdated = true;

        txtSellingPriceValue.transform.parent.gameObject.SetActive(false);
        txtRank.gameObject.SetActive(true);

        // Shows the new rank at once, before the delayed redraw rebuilds the whole panel.
        txtRank.text = string.Format("Rank {0}", _product.GetCurrentLevel());
        GameLogic.Instance().header.UpdateState();


        // When the birthday event check returns anything other than Noting, the redraw waits for
        // the special effect's completion callback and also turns a header back on through
        // DefaultUI. Otherwise the redraw runs after 0.5 seconds.
        if (SystemManager.SpecialEventCheck(SystemManager.SpecialEvent.Birthday)!=SystemManager.SpecialEvent.Noting)
        {
            DefaultUI.ShowSpecialEffect(SystemManager.SpecialEvent.Birthday, null, () =>
            {
                ShowWithProduct(_product);
                DefaultUI.IsActiveAMoAdHeader(true);
            });
        }
        else
        {
            SystemManager.CallWaitForSeconds(0.5f, () =>
            {
                ShowWithProduct(_product);
            });
        }
    }

    /// <summary>
    /// Both lists come from the same filter (_Enable and IsCustomerOn), so a higher count means new
    /// rows, and Except removes the ones already known. Announcements happen only after the
    /// tutorial, but the snapshot at the end is refreshed either way.
    /// </summary>
    private void CheckReleaseCustomers()
    {
        if (TutorialManager.IsFinished())
        {
            var list = Customers.Instance.Rows.FindAll((CustomersRow row) => {
                return row._Enable && row.IsCustomerOn();
            });

            // Needs a non-empty earlier snapshot. Example: 3 customers before and 4 now produces a
            // message naming the one new customer.
            if (releasedCustomers.Count > 0 && list.Count > releasedCustomers.Count)
            {
                string customerName = string.Empty;
                string customerHeart = string.Empty;
                list.Except(releasedCustomers).ToList().ForEach((row) => {
                    // Each new name is put into the localized honorific format and appended to the
                    // others.
                    customerName += string.Format(Google2uStringLocalize.GetLocalize(rowIds.Mr), Google2uStringLocalize.Name(row));

                    switch (row._CustomerID)
                    {
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            customerHeart += string.Format(Google2uStringLocalize.GetLocalize(rowIds.Mr), Google2uStringLocalize.Name(row));
                            break;
                    }
                });

                // Trims one character from the end of the joined names before the arrival phrase
                // is added.
                customerName = customerName.Remove(customerName.Length - 1, 1);

                customerName += Google2uStringLocalize.GetLocalize(rowIds.ComeToTheStore);

                // Shows the message and closes the tutorial layer when it is dismissed.
                DefaultUI.MessageText(customerName, () =>
                {
                    DefaultUI.CloseTutorial();
                }, true);
            }

        }

        // The snapshot takes the same customers as the comparison list above.
        releasedCustomers = Customers.Instance.Rows.FindAll((CustomersRow row) => {
            return row._Enable && row.IsCustomerOn();
        });
    }

}
