/*
 * Popup that lists dia bundles for purchase and shows how many dia the player holds. Each ShowMenu
 * instantiates one DiaItemRow per non-special table row under contentsParent. While
 * SystemManager.IsFirstDiaItemPurcharse is false, the ID_7 row is added ahead of them. Every row's
 * selection is wired to Selected, which hands the row's resolved identifier to the purchase
 * manager.
 */
using UnityEngine;
using UnityEngine.UI;

using Google2u;
using Utilities.IapSQ;
using Utilities.Server;

using AssetBundles;

public class DiaItems : PopupMenuBase
{
    public Text txtDiaValue;
    public DiaItemRow diaItemRowPrefab;

    public System.Action canceled;

    void Start()
    {

    }

    protected override void ShowMenu()
    {
        base.ShowMenu();

        UpdateDia();

        // The ID_7 row lands before the others because SetParent appends each later row after it.
        if (!SystemManager.IsFirstDiaItemPurcharse)
        {
            var newDiaItem = Instantiate(diaItemRowPrefab);
            newDiaItem.dia = Google2u.Dias.Instance.GetRow(Dias.rowIds.ID_7);
            newDiaItem.selected = new DiaItemDelegate(Selected);

            newDiaItem.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
            newDiaItem.transform.localScale = Vector3.one;
            newDiaItem.transform.localPosition = Vector3.zero;
        }

        var dias = Google2u.Dias.Instance.Rows.FindAll((row) => row._Special == false);

        dias.ForEach((dia) =>
            {
                var diaItemRow = Instantiate(diaItemRowPrefab);
                diaItemRow.dia = dia;
                diaItemRow.selected = new DiaItemDelegate(Selected);

                diaItemRow.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
                diaItemRow.transform.localScale = Vector3.one;
                diaItemRow.transform.localPosition = Vector3.zero;
            });
    }

    void Selected(DiasRow row)
    {
        Utilities.SQ.PurchaseManager.buyItem(SystemManager.GetIdentifier(row._Identifier));
    }

    public void UpdateDia()
    {
        // The localized AtHand text is a format string whose {0} receives the count with thousands
        // separators, e.g. 12345 becomes "12,345".
        txtDiaValue.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.AtHand), SystemManager.SaveData.Dia.ToString("#,0")); ;
    }
}
