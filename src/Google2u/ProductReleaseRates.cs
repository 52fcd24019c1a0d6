/*
 * Holds a one-row table as a singleton that is created on first use, and looks its rows up by name
 * or by rowIds value. The private constructor fills Rows once, and Instance hands out that single
 * object. Every lookup turns the row id into a list index, so rowNames, rowIds and the Add calls
 * must keep the same order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Google2u;

namespace Google2u{
	public sealed class ProductReleaseRates : IGoogle2uDB 
	{
		/// <summary>
		/// Runs parallel to rowIds: entry i names the row stored at Rows[i].
		/// </summary>
		public string[] rowNames = new string[]{
			"TYPE",
		};
		public List<ProductReleaseRatesRow> Rows = new List<ProductReleaseRatesRow>();
		public enum rowIds
		{
			TYPE, 
		}
		/// <summary>
		/// The only row is built from string values alone, and its last value is an empty string.
		/// </summary>
		private ProductReleaseRates() { 
			Rows.Add(new ProductReleaseRatesRow("TYPE", "int", "1", ""));
			
		}

		public static ProductReleaseRates Instance
		{
			get 
			{
				return NestedProductReleaseRates.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				// Enum.Parse maps "TYPE" to rowIds.TYPE, whose value 0 selects Rows[0]. A null or
				// unknown name throws an ArgumentException subclass, which is logged below, and
				// null is returned.
				genRow = Rows[(int)(ProductReleaseRates.rowIds)Enum.Parse(typeof(ProductReleaseRates.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}
		
		public IGoogle2uRow GetGenRow(ProductReleaseRates.rowIds in_RowID)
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
		
		public ProductReleaseRatesRow GetRow(ProductReleaseRates.rowIds in_RowID)
		{ 
			ProductReleaseRatesRow spreadSheetRow = null; 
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
		
		public ProductReleaseRatesRow GetRow(string in_RowString)
		{
			ProductReleaseRatesRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)(ProductReleaseRates.rowIds)Enum.Parse(typeof(ProductReleaseRates.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		class NestedProductReleaseRates
		{
			internal static readonly ProductReleaseRates instance;
			static NestedProductReleaseRates()  
			{
				instance = new ProductReleaseRates();
			}
		}

	}
}
