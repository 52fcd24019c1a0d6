/*
 * Holds one row of three text columns: product ID, level and ratio. Each is trimmed of surrounding
 * whitespace on construction and kept as text, without parsing. The same values can be read by
 * position through the indexer, by column name through GetStringData, or all at once through
 * ToString.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class ProductReleaseRatesRow : IGoogle2uRow
	{
		public String _ProductID;
		public String _Level;
		public String _Ratio;
		
		public ProductReleaseRatesRow(string __ID,
		                string __ProductID, 
		                string __Level, 
		                string __Ratio)
		{
			// Trim runs on every argument, so a null cell throws here rather than later.
			_ProductID = __ProductID.Trim();
			_Level = __Level.Trim();
			_Ratio = __Ratio.Trim();
		}
		
		public int Length { get { return 3; } }
		
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			// Positions follow Length: 0 is ProductID, 1 Level, 2 Ratio; any other index,
			// negatives included, falls through and returns the empty string.
			switch(index)
			{
				case 0:
					val = _ProductID.ToString();
					break;
				case 1:
					val = _Level.ToString();
					break;
				case 2:
					val = _Ratio.ToString();
					break;
			}
			
			return val;
		}

		public string GetStringData(string colID)
		{
			String val = String.Empty;

			switch(colID)
			{
				case "ProductID":
					val = _ProductID.ToString();
					break;
				case "Level":
					val = _Level.ToString();
					break;
				case "Ratio":
					val = _Ratio.ToString();
					break;
			}
			
			return val;
		}

		public override string ToString()
		{
			String val = String.Empty;
			val += "{ProductID : " + _ProductID.ToString() +"} ";
			val += "{Level : " + _Level.ToString() +"} ";
			val += "{Ratio : " + _Ratio.ToString() +"} ";
			return val;
		}

	}
}
