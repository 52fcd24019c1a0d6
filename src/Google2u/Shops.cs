/*
 * Serves a four-row shop level table through one instance built on first use. It looks rows up by
 * ID name or by rowIds value, and the constructor's Add order defines each row's index.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Google2u;

namespace Google2u{
	public sealed class Shops : IGoogle2uDB 
	{
		public string[] rowNames = new string[]{
			"ID_1",
			"ID_2",
			"ID_3",
			"ID_4",
		};
		public List<ShopsRow> Rows = new List<ShopsRow>();
		public enum rowIds
		{
			ID_1, 
			ID_2, 
			ID_3, 
			ID_4, 
		}
		/// <summary>
		/// The rows step up together from Level 1 to Level 4. The fourth value goes 0, 2, 5, 7, the
		/// fifth rises from 0 to 10000000, and the sixth goes 10, 15, 24, 35.
		/// </summary>
		private Shops() { 
			Rows.Add(new ShopsRow("ID_1", "1", "Level 1", "0", "0", "10"));
			Rows.Add(new ShopsRow("ID_2", "2", "Level 2", "2", "10000", "15"));
			Rows.Add(new ShopsRow("ID_3", "3", "Level 3", "5", "500000", "24"));
			Rows.Add(new ShopsRow("ID_4", "4", "Level 4", "7", "10000000", "35"));
			
		}

		public static Shops Instance
		{
			get 
			{
				return NestedShops.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)(Shops.rowIds)Enum.Parse(typeof(Shops.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}
		
		public IGoogle2uRow GetGenRow(Shops.rowIds in_RowID)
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
		
		public ShopsRow GetRow(Shops.rowIds in_RowID)
		{ 
			ShopsRow spreadSheetRow = null; 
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
		
		public ShopsRow GetRow(string in_RowString)
		{
			ShopsRow spreadSheetRow = null;
			try
			{
				// For example, GetRow("ID_3") parses to rowIds.ID_3, value 2, and returns Rows[2],
				// the "Level 3" row. An unknown name is logged and yields null.
				spreadSheetRow = Rows[(int)(Shops.rowIds)Enum.Parse(typeof(Shops.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		class NestedShops
		{
			internal static readonly Shops instance;
			/// <summary>
			/// This static constructor creates the instance on the first use of Instance, not when
			/// the program starts.
			/// </summary>
			static NestedShops()  
			{
				instance = new Shops();
			}
		}

	}
}
