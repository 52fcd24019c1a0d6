/*
 * Holds a 24-row product table as a singleton that is created on first use, and serves rows by
 * name string or by rowIds value. The private constructor adds every row once, in ID order, so
 * rowIds value n-1 and rowNames[n-1] both point at the row named ID_n. The two string lookups
 * first parse the name into the enum. All four lookups then index Rows by the enum's integer
 * value. When a name is rejected, the lookup logs the error and returns null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Google2u;

namespace Google2u{
	public sealed class Products : IGoogle2uDB 
	{
		public string[] rowNames = new string[]{
			"ID_1",
			"ID_2",
			"ID_3",
			"ID_4",
			"ID_5",
			"ID_6",
			"ID_7",
			"ID_8",
			"ID_9",
			"ID_10",
			"ID_11",
			"ID_12",
			"ID_13",
			"ID_14",
			"ID_15",
			"ID_16",
			"ID_17",
			"ID_18",
			"ID_19",
			"ID_20",
			"ID_21",
			"ID_22",
			"ID_23",
			"ID_24",
		};
		/// <summary>
		/// This list is public and mutable, but the lookups assume the constructor's order.
		/// Inserting or removing entries shifts every later row away from its rowIds index.
		/// </summary>
		public List<ProductsRow> Rows = new List<ProductsRow>();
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
			ID_14, 
			ID_15, 
			ID_16, 
			ID_17, 
			ID_18, 
			ID_19, 
			ID_20, 
			ID_21, 
			ID_22, 
			ID_23, 
			ID_24, 
		}
		/// <summary>
		/// Each row passes its name, then its values as strings. The fourth value splits the table:
		/// ID_1 to ID_15 carry "1", and ID_16 to ID_24 carry "2". Within each group, the fifth
		/// value never falls and runs from "1" to "4".
		/// </summary>
		private Products() { 
			Rows.Add(new ProductsRow("ID_1", "1", "烏龍茶", "1", "1"));
			Rows.Add(new ProductsRow("ID_2", "2", "ビール", "1", "1"));
			Rows.Add(new ProductsRow("ID_3", "3", "ウイスキー", "1", "1"));
			Rows.Add(new ProductsRow("ID_4", "4", "焼酎", "1", "2"));
			Rows.Add(new ProductsRow("ID_5", "5", "カクテル", "1", "2"));
			Rows.Add(new ProductsRow("ID_6", "6", "テキーラ", "1", "2"));
			Rows.Add(new ProductsRow("ID_7", "7", "日本酒", "1", "2"));
			Rows.Add(new ProductsRow("ID_8", "8", "ワイン", "1", "3"));
			Rows.Add(new ProductsRow("ID_9", "9", "高級ブランデー", "1", "3"));
			Rows.Add(new ProductsRow("ID_10", "10", "シャンパン", "1", "3"));
			Rows.Add(new ProductsRow("ID_11", "11", "ドンペリ", "1", "3"));
			Rows.Add(new ProductsRow("ID_12", "12", "アルマンド　ゴールド", "1", "4"));
			Rows.Add(new ProductsRow("ID_13", "13", "アルマンド　銀", "1", "4"));
			Rows.Add(new ProductsRow("ID_14", "14", "アルマンド　赤", "1", "4"));
			Rows.Add(new ProductsRow("ID_15", "15", "アルマンド　黒", "1", "4"));
			Rows.Add(new ProductsRow("ID_16", "16", "焼きそば", "2", "1"));
			Rows.Add(new ProductsRow("ID_17", "17", "お菓子", "2", "1"));
			Rows.Add(new ProductsRow("ID_18", "18", "アイス", "2", "2"));
			Rows.Add(new ProductsRow("ID_19", "19", "フライドポテト", "2", "2"));
			Rows.Add(new ProductsRow("ID_20", "20", "ケーキ", "2", "3"));
			Rows.Add(new ProductsRow("ID_21", "21", "チーズ盛合せ", "2", "3"));
			Rows.Add(new ProductsRow("ID_22", "22", "ピザ", "2", "4"));
			Rows.Add(new ProductsRow("ID_23", "23", "フルーツ盛合せ", "2", "4"));
			Rows.Add(new ProductsRow("ID_24", "24", "ローストビーフ", "2", "4"));
			
		}

		/// <summary>
		/// The nested holder's static constructor runs on first access. The table is therefore
		/// built once, only when Instance is first read, and the CLR's type initialization guards
		/// that step across threads.
		/// </summary>
		public static Products Instance
		{
			get 
			{
				return NestedProducts.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				// For example, "ID_16" parses to rowIds.ID_16, value 15, and returns Rows[15].
				// Enum.Parse also accepts numeric strings, so "15" reaches the same row.
				genRow = Rows[(int)(Products.rowIds)Enum.Parse(typeof(Products.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}
		
		public IGoogle2uRow GetGenRow(Products.rowIds in_RowID)
		{ 
			IGoogle2uRow genRow = null; 
			try
			{ 
				genRow = Rows[(int)in_RowID];
			} 
			catch (System.Collections.Generic.KeyNotFoundException ex) 
			{ 
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			} 
			return genRow; 
		}
		
		public ProductsRow GetRow(Products.rowIds in_RowID)
		{ 
			ProductsRow spreadSheetRow = null; 
			try
			{ 
				spreadSheetRow = Rows[(int)in_RowID];
			} 
			catch (System.Collections.Generic.KeyNotFoundException ex) 
			{ 
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			} 
			return spreadSheetRow; 
		}
		
		public ProductsRow GetRow(string in_RowString)
		{
			ProductsRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)(Products.rowIds)Enum.Parse(typeof(Products.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		class NestedProducts
		{
			internal static readonly Products instance;
			static NestedProducts()  
			{
				instance = new Products();
			}
		}

	}
}
