/*
 * Displays one purchasable dia bundle row. Assigning dia fills the name and price labels from the
 * row. OnClickDone passes that row back through the selected delegate so the owning list can start
 * the purchase. The static list, shared by every row, holds key/value price strings that replace
 * the table price when a key matches.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using Utilities.IapSQ;
using System.Collections.Generic;

public delegate void DiaItemDelegate(DiasRow row);

public class DiaItemRow : MonoBehaviour
{
    /// <summary>
    /// Stays null until filled elsewhere; while it is null, every row shows its table yen price.
    /// </summary>
    public static List<Welletec8MapData.PairData> list;

    public Text txtName;
    public Text txtPriceValue;
    
    public DiaItemDelegate selected;
    DiasRow _dia;
    public DiasRow dia
    {
        set
        {
            _dia = value;
            name = _dia._DiaID.ToString("D");

            if (_dia._Special == true)
            {
                txtName.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.OnlyOnce) + "\n" + _dia._Count.ToString("#,0") + Google2uStringLocalize.GetLocalize(Languages.rowIds.Piece);
            }
            else
            {
                txtName.text = _dia._Count.ToString("#,0") + Google2uStringLocalize.GetLocalize(Languages.rowIds.Piece);
            }

            try
            {
                txtPriceValue.text = string.Empty;
            }
            catch {}

            if (txtPriceValue.text == string.Empty)
            {
                var key = SystemManager.GetIdentifier(_dia._Identifier);
                txtPriceValue.text = "¥" + _dia._Price.ToString("#,0");
                if (list == null) {
                    return;
                }

                // Keys are compared case-insensitively; if several entries match, the last one
                // wins.
                for (int i = 0; i < list.Count; i++) {
                    if (key.ToLower() == list[i].key.ToLower()) {
                        txtPriceValue.text = "¥" + list[i].value;
                    }
                }
            }
        }
        get
        {
            return _dia;
        }
    }    

    public void OnClickDone()
    {
        SoundManager.PlaySE("system_ok");

        if (selected != null)
        {
            selected(_dia);
        }
    }
}
