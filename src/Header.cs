/*
 * Refreshes the money, dia and appeal-level labels from SystemManager.SaveData on each UpdateState
 * call, inserting the level into the localized StatusCharmLevelMax format string.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;

public class Header : MonoBehaviour
{
    public Text txtMoney;
    public Text txtDia;
    public Text txtLevel;

    public void UpdateState()
    {
        txtMoney.text = SystemManager.SaveData.Money.ToString("#,0") + Google2uStringLocalize.GetLocalize(Languages.rowIds.Yen);
        txtDia.text = SystemManager.SaveData.Dia.ToString("#,0") + Google2uStringLocalize.GetLocalize(Languages.rowIds.Piece);
        txtLevel.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.StatusCharmLevelMax) ,SystemManager.SaveData.AppealLevel);
    }
}
