/*
 * Holds the customer table as a fixed list of CustomersRow, built once in rowIds order by a
 * private constructor. A nested class creates the single instance the first time Instance is read.
 * GetRow turns a row name into its enum position and indexes Rows with it. Every column reaches
 * CustomersRow as a string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Customers 1-10 visit the table (10 is Rui); 11-13 are the event customer, who has _MustLevel 0
	/// and _Enable false. Row names are "ID_" + _CustomerID.
	/// </summary>
	public sealed class Customers
	{
		public List<CustomersRow> Rows = new List<CustomersRow>();
		public enum rowIds
		{
			ID_1,
			ID_2,
			ID_3,
			ID_4,
			ID_5,
			ID_6,
			ID_7,
			ID_8,
			ID_9,
			ID_10,
			ID_11,
			ID_12,
			ID_13,
		}
		/// <summary>
		/// Rows must be added in rowIds order, since GetRow uses the enum value as the list index:
		/// ID_1 is value 0 and so Rows[0]. ID_10 is the only row whose seventh argument is an empty
		/// string.
		/// </summary>
		private Customers()
		{
			Rows.Add(new CustomersRow("ID_1", "1", "タナカ部長", "「一杯だけ」が口ぐせの会社員。いつも終電まで飲んでいく。", "customer_01", "1", "1,16", "TRUE"));
			Rows.Add(new CustomersRow("ID_2", "2", "マルオタクヤ", "アイドル好きの大学生。最近ウイスキーに挑戦中。", "customer_02", "1", "2,3,16", "TRUE"));
			Rows.Add(new CustomersRow("ID_3", "3", "ミナミ社長", "小さな会社の若社長。ビールと焼酎が好き。", "customer_03", "2", "2,4,17", "TRUE"));
			Rows.Add(new CustomersRow("ID_4", "4", "ゴウダ先生", "怖そうに見えて実は優しい外科医。", "customer_04", "3", "3,5,18,19", "TRUE"));
			Rows.Add(new CustomersRow("ID_5", "5", "キリシマ", "ミステリアスな常連客。カクテルにうるさい。", "customer_05", "4", "6,7,16,20", "TRUE"));
			Rows.Add(new CustomersRow("ID_6", "6", "ハヤセ専務", "取引先を連れてよく来店する商社の専務。", "customer_06", "5", "8,9,21", "TRUE"));
			Rows.Add(new CustomersRow("ID_7", "7", "レオン", "売れっ子のバンドマン。シャンパンで盛り上がるのが大好き。", "customer_07", "6", "10,11,15,20,22", "TRUE"));
			Rows.Add(new CustomersRow("ID_8", "8", "クジョウ会長", "老舗ホテルの会長。最高級のお酒しか飲まない。", "customer_08", "8", "12,13,14,23", "TRUE"));
			Rows.Add(new CustomersRow("ID_9", "9", "ミスター・ジョージ", "世界を飛び回る大富豪。気に入ったものは全部注文する。", "customer_09", "9", "4,8,12,14,15,17,21,23,24", "TRUE"));
			Rows.Add(new CustomersRow("ID_10", "10", "るい", "しずくの先輩キャバ嬢。クールだけど面倒見がいい。", "customer_10", "10", "", "TRUE"));
			Rows.Add(new CustomersRow("ID_11", "11", "ヒロ様", "ふらっと現れるお金持ち。短い時間で大量に注文する。", "customer_11", "0", "1,2,16,5,9,13", "FALSE"));
			Rows.Add(new CustomersRow("ID_12", "12", "ヒロ様", "今日はご機嫌のお金持ち。短い時間で大量に注文する。", "customer_12", "0", "1,2,16,6,10,14", "FALSE"));
			Rows.Add(new CustomersRow("ID_13", "13", "ヒロ様", "仕事帰りのお金持ち。短い時間で大量に注文する。", "customer_13", "0", "1,2,16,7,11,15", "FALSE"));
		}

		public static Customers Instance
		{
			get
			{
				return NestedCustomers.instance;
			}
		}

		public CustomersRow GetRow(string in_RowString)
		{
			CustomersRow spreadSheetRow = null;
			try
			{
				// Enum.Parse is case-sensitive. "ID_3" gives value 2 and Rows[2], the customer
				// with ID 3, while "id_3" throws. A name not in rowIds throws ArgumentException,
				// which is caught and logged, and the method returns null. A numeric string such
				// as "20" parses but lies past the 13 rows; the resulting
				// ArgumentOutOfRangeException is also an ArgumentException, so that case returns
				// null too.
				spreadSheetRow = Rows[(int)(Customers.rowIds)Enum.Parse(typeof(Customers.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		/// <summary>
		/// Its static constructor runs once, on the first read of instance, so the table is built
		/// lazily and only once.
		/// </summary>
		class NestedCustomers
		{
			internal static readonly Customers instance;
			static NestedCustomers()
			{
				instance = new Customers();
			}
		}
	}
}
