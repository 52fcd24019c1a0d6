/*
 * Keeps four rows of text and link data in one instance created on first use, and returns them by
 * ID name or by rowIds value. Each lookup indexes Rows by the enum's integer value, so rowNames,
 * rowIds and the Add calls must list the rows in the same order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Google2u;

namespace Google2u{
	public sealed class TextADs : IGoogle2uDB 
	{
		public string[] rowNames = new string[]{
			"ID_1",
			"ID_2",
			"ID_3",
			"ID_4",
		};
		public List<TextADsRow> Rows = new List<TextADsRow>();
		public enum rowIds
		{
			ID_1, 
			ID_2, 
			ID_3, 
			ID_4, 
		}
		/// <summary>
		/// Each row holds a name, an id string, a text, a URL and a platform string. ID_1 and ID_2
		/// carry "iOS", and ID_3 and ID_4 carry "Android", so each platform value appears in
		/// exactly two rows.
		/// </summary>
		private TextADs() { 
			Rows.Add(new TextADsRow("ID_1", "1", "▼課金しても絶対損しない！めちゃくちゃ面白いゲーム10選", "https://games.example/articles/ad-paid01-ios", "iOS"));
			Rows.Add(new TextADsRow("ID_2", "2", "▼iPhoneユーザー必見！課金しなくても楽しめるゲーム10選！", "https://games.example/articles/ad-free-iphone01", "iOS"));
			Rows.Add(new TextADsRow("ID_3", "3", "▼課金しても絶対損しない！めちゃくちゃ面白いゲーム10選", "https://games.example/articles/ad-paid01-android", "Android"));
			Rows.Add(new TextADsRow("ID_4", "4", "▼Androidユーザー必見！課金しなくても楽しめるゲーム10選！", "https://games.example/articles/ad-free-android01", "Android"));
			
		}

		public static TextADs Instance
		{
			get 
			{
				return NestedTextADs.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)(TextADs.rowIds)Enum.Parse(typeof(TextADs.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}
		
		public IGoogle2uRow GetGenRow(TextADs.rowIds in_RowID)
		{ 
			IGoogle2uRow genRow = null; 
			try
			{ 
				// Casting rowIds.ID_4 gives 3, so this returns Rows[3], the last "Android" row.
				genRow = Rows[(int)in_RowID];
			} 
			catch (System.Collections.Generic.KeyNotFoundException ex) 
			{ 
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			} 
			return genRow; 
		}
		
		public TextADsRow GetRow(TextADs.rowIds in_RowID)
		{ 
			TextADsRow spreadSheetRow = null; 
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
		
		public TextADsRow GetRow(string in_RowString)
		{
			TextADsRow spreadSheetRow = null;
			try
			{
				// A null name throws ArgumentNullException, which derives from ArgumentException.
				// It is therefore logged and returns null, just like an unknown name.
				spreadSheetRow = Rows[(int)(TextADs.rowIds)Enum.Parse(typeof(TextADs.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		class NestedTextADs
		{
			internal static readonly TextADs instance;
			static NestedTextADs()  
			{
				instance = new TextADs();
			}
		}

	}
}
