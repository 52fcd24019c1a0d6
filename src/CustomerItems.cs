/*
 * Lists every enabled customer from the save data as a row under the popup's content parent and
 * opens the detail panel when a row is tapped. ShowMenu runs the base popup setup first, then
 * creates one row per customer. Each row's Selected delegate leads through CustomerSelected to
 * customerDetail.ShowWithCustomer.
 */
using UnityEngine;
using UnityEngine.UI;
using Utilities;

/// <summary>
/// 絆の一覧を表示する画面
/// </summary>
public class CustomerItems : PopupMenuBase {
	public CustomerItemsRow CustomerItemsRowPrefab;
	public CustomerDetail customerDetail;

	protected override void ShowMenu () {
		base.ShowMenu();
		//contents作成
		SystemManager.SaveData.EnableCustomers().ForEach(customer =>{
			var contents = Instantiate(CustomerItemsRowPrefab);
			//設定を追加
			contents.Customer = customer;
            contents.Selected = (cust) => {
                CustomerSelected(cust);
            };
            contents.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
            contents.transform.localScale = Vector3.one;
            contents.transform.localPosition = Vector3.zero;
        });
	}

	//キャラクタータップで詳細を見れるように
	private void CustomerSelected(Google2u.CustomersRow customer)
	{
		ShowCustomerDetail(customer);
	}

	//詳細を表示する
	private void ShowCustomerDetail(Google2u.CustomersRow customer)
	{
		customerDetail.ShowWithCustomer(customer);
	}

}
