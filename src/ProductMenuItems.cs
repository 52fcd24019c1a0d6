/*
 * Lists the products as rows under the popup's contents parent and passes a selected row's product
 * to the detail panel. Start points the detail panel's Closed event back to Show, so closing after
 * a purchase rebuilds the list with fresh money and ranks.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using static Google2u.Languages;

public class ProductMenuItems : PopupMenuBase
{
    public Text txtMoney;

    public ProductMenuItemsRow ProductMenuItemsRowPrefab;
    public ProductMenuDetail menuDetail;


    void Start()
    {
        menuDetail.Closed = () =>
        {
            Show();
        };
    }
    protected override void ShowMenu()
    {
        base.ShowMenu();

        txtMoney.text = Google2uStringLocalize.GetLocalize(rowIds.MoneyAtHand)+ "  " + SystemManager.SaveData.Money.ToString("#,0")+ Google2uStringLocalize.GetLocalize(rowIds.Yen);

        // Makes one row per product row. Scale and local position are reset after parenting, so
        // each row sits at unit size under the layout.
        Products.Instance.Rows.ForEach((ProductsRow product) => {
            ProductMenuItemsRow r = Instantiate(ProductMenuItemsRowPrefab);
            r.Product = product;
            r.Selected = ProductMenuSelected;

            r.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
            r.transform.localScale = Vector3.one;
            r.transform.localPosition = Vector3.zero;
        });
    }

    private void ProductMenuSelected(ProductsRow product)
    {
        ShowProductMenuDetail(product);
    }

    private void ShowProductMenuDetail(ProductsRow product)
    {
        menuDetail.ShowWithProduct(product);
    }
}
