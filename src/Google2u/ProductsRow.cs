/*
 * Builds one product row from four text cells. Product ID, type and shop level are parsed as
 * integers with the invariant culture, and the name is kept as trimmed text. A cell that fails to
 * parse is reported through Debug.LogError and its field stays 0, so bad numbers never stop
 * construction. Afterwards the values are read by position, by column name, or as one line from
 * ToString.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class ProductsRow : IGoogle2uRow
	{
		public int _ProductID;
		public String _Name;
		public int _Type;
		public int _ShopLevel;
		
		public ProductsRow(string __ID,
		                string __ProductID, 
		                string __Name, 
		                string __Type, 
		                string __ShopLevel)
		{
			int conv_ProductID;
			// NumberStyles.Any accepts surrounding spaces and group separators, so " 1,200 "
			// becomes 1200; a value beyond int range fails and is logged.
			if(int.TryParse(__ProductID, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_ProductID))
			{
				_ProductID = conv_ProductID;
			}
			else
			{
				Debug.LogError("Failed To Convert _ProductID string: "+ __ProductID + " to int");
			}
			_Name = __Name.Trim();
			int conv_Type;
			if(int.TryParse(__Type, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_Type))
			{
				_Type = conv_Type;
			}
			else
			{
				Debug.LogError("Failed To Convert _Type string: "+ __Type + " to int");
			}
			int conv_ShopLevel;
			if(int.TryParse(__ShopLevel, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_ShopLevel))
			{
				_ShopLevel = conv_ShopLevel;
			}
			else
			{
				Debug.LogError("Failed To Convert _ShopLevel string: "+ __ShopLevel + " to int");
			}
		}
		
		public int Length { get { return 4; } }
		
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			switch(index)
			{
				case 0:
					val = _ProductID.ToString();
					break;
				case 1:
					val = _Name.ToString();
					break;
				case 2:
					val = _Type.ToString();
					break;
				case 3:
					val = _ShopLevel.ToString();
					break;
			}
			
			return val;
		}

		public string GetStringData(string colID)
		{
			String val = String.Empty;

			// Column names match case-sensitively; "shoplevel" or any unknown name yields the
			// empty string.
			switch(colID)
			{
				case "ProductID":
					val = _ProductID.ToString();
					break;
				case "Name":
					val = _Name.ToString();
					break;
				case "Type":
					val = _Type.ToString();
					break;
				case "ShopLevel":
					val = _ShopLevel.ToString();
					break;
			}
			
			return val;
		}

		public override string ToString()
		{
			String val = String.Empty;
			val += "{ProductID : " + _ProductID.ToString() +"} ";
			val += "{Name : " + _Name.ToString() +"} ";
			val += "{Type : " + _Type.ToString() +"} ";
			val += "{ShopLevel : " + _ShopLevel.ToString() +"} ";
			return val;
		}

	}
}
