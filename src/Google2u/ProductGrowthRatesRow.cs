/*
 * Holds one row of a product growth-rate table. The constructor parses two integer columns and
 * trims two price columns. The indexer, the index lookup and the column-name lookup then return
 * any column as a string. If an integer parse fails, an error is logged and that field keeps its
 * default of zero.
 */
using System;
using System.Globalization;
using UnityEngine;
using Google2u;
namespace Google2u
{
	[SerializableAttribute]
	public class ProductGrowthRatesRow : IGoogle2uRow
	{
		public int _Product_ID;
		public int _Level;
		public string _SellingPrice;
		public string _PurchasePrice;
		
		/// <summary>
		/// __ID is accepted but not stored, so Length reports four columns, indexed 0 to 3 as
		/// Product_ID, Level, SellingPrice, PurchasePrice.
		/// </summary>
		public ProductGrowthRatesRow(string __ID,string __Product_ID,string __Level,string __SellingPrice,string __PurchasePrice)
		{
			int iTryParseVal;
			// NumberStyles.Any with the invariant culture accepts thousands separators and
			// surrounding whitespace, so " 1,000 " parses to 1000.
			if (Int32.TryParse(__Product_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out iTryParseVal))
			{
				this._Product_ID = iTryParseVal;
			}
			else
			{
				Debug.LogError("Failed To Convert _Product_ID string: " + __Product_ID + " to int");
			}
			int fTryParseVal;
			if (Int32.TryParse(__Level, NumberStyles.Any, CultureInfo.InvariantCulture, out fTryParseVal))
			{
				this._Level = fTryParseVal;
			}
			else
			{
				Debug.LogError("Failed To Convert _Level string: " + __Level + " to int");
			}
			// Prices stay as trimmed text rather than numbers, and a null argument makes Trim
			// throw.
			this._SellingPrice = __SellingPrice.Trim();
			this._PurchasePrice = __PurchasePrice.Trim();
		}
		
		public int Length
		{
			get
			{
				return 4;
			}
		}
		
		public string this[int i]
		{
			get
			{
				return this.GetStringDataByIndex(i);
			}
		}
		
		public string GetStringDataByIndex(int index)
		{
			string iReturnValue = string.Empty;
			// An index outside 0 to 3 returns an empty string rather than throwing.
			switch(index)
			{
			case 0: iReturnValue = this._Product_ID.ToString();
				break;
			case 1: iReturnValue = this._Level.ToString();
				break;
			case 2: iReturnValue = this._SellingPrice.ToString();
				break;
			case 3: iReturnValue = this._PurchasePrice.ToString();
				break;
			}
			return iReturnValue;
		}
		
		public string GetStringData(string colID)
		{
			string iReturnValue = string.Empty;
			// Column names omit the field's leading underscore, and an unknown name returns an
			// empty string.
			switch(colID)
			{
			case "Product_ID": iReturnValue = this._Product_ID.ToString();
				break;
			case "Level": iReturnValue = this._Level.ToString();
				break;
			case "SellingPrice": iReturnValue = this._SellingPrice.ToString();
				break;
			case "PurchasePrice": iReturnValue = this._PurchasePrice.ToString();
				break;
			}
			return iReturnValue;
		}
		
		public override string ToString()
		{
			string iReturnValue = string.Empty;
			// Produces text such as "{Product_ID : 5} {Level : 2} ..." with a trailing space.
			iReturnValue += "{Product_ID : " + this._Product_ID.ToString() + "} ";
			iReturnValue += "{Level : " + this._Level.ToString() + "} ";
			iReturnValue += "{SellingPrice : " + this._SellingPrice.ToString() + "} ";
			iReturnValue += "{PurchasePrice : " + this._PurchasePrice.ToString() + "} ";
			return iReturnValue;
		}
	} // class ProductGrowthRatesRow
} // namespace Google2u
