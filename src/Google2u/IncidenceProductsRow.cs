/*
 * Holds one typed row of four columns: three integer identifiers and a float. Each is parsed with
 * the invariant culture, so a dot is always the decimal separator. A value that fails to parse is
 * logged to the Unity console and its field stays 0. The stored values are read back as strings by
 * position, by column name or all at once through ToString.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class IncidenceProductsRow : IGoogle2uRow
	{
		public int _IncidenceProductID;
		public int _ShopCustomerID;
		public int _ShopProductID;
		public float _Incidence;

		public IncidenceProductsRow(string __ID, string __IncidenceProductID, string __ShopCustomerID, string __ShopProductID, string __Incidence)
		{
			int temp_int;
			// NumberStyles.Any allows surrounding whitespace and thousands separators, so " 2,000
			// " gives 2000.
			if(int.TryParse(__IncidenceProductID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_IncidenceProductID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _IncidenceProductID string: " + __IncidenceProductID + " to int");
			}

			if(int.TryParse(__ShopCustomerID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_ShopCustomerID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _ShopCustomerID string: " + __ShopCustomerID + " to int");
			}

			if(int.TryParse(__ShopProductID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_ShopProductID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _ShopProductID string: " + __ShopProductID + " to int");
			}


			float temp_float;
			// With the invariant culture, "0.25" parses to 0.25 on every machine, while "0,25"
			// reads the comma as a thousands separator and gives 25.
			if(float.TryParse(__Incidence, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_float))
			{
				_Incidence = temp_float;
			}
			else
			{
				Debug.LogError("Failed To Convert _Incidence string: " + __Incidence + " to float");
			}

		}



		public int Length
		{
			get
			{
				return 4;
			}
		}

		public string this [int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex( int index )
		{
			string retVal = string.Empty;
	
			// Indices 0 to 3 follow the constructor's column order; any other index returns an
			// empty string.
			switch(index) 
			{
				case 0:
					retVal =  _IncidenceProductID.ToString();
					break;
 
				case 1:
					retVal =  _ShopCustomerID.ToString();
					break;
 
				case 2:
					retVal =  _ShopProductID.ToString();
					break;
 
				case 3:
					// float.ToString uses the current culture, so 0.25 can come back as "0,25"
					// where the culture uses a comma, unlike the invariant parse in the
					// constructor.
					retVal =  _Incidence.ToString();
					break;
 
			}
			return retVal;
		}

		public string GetStringData( string colID )
		{
			string retVal = string.Empty;
	
			// Unknown or differently cased column names return an empty string.
			switch(colID) 
			{
				case "IncidenceProductID":
					retVal =  _IncidenceProductID.ToString();
					break;
 
				case "ShopCustomerID":
					retVal =  _ShopCustomerID.ToString();
					break;
 
				case "ShopProductID":
					retVal =  _ShopProductID.ToString();
					break;
 
				case "Incidence":
					retVal =  _Incidence.ToString();
					break;
 
			}
			return retVal;
		}

		public override string ToString()
		{
			string retVal = string.Empty;
			retVal += "{IncidenceProductID : " + _IncidenceProductID.ToString() + "} ";
 
			retVal += "{ShopCustomerID : " + _ShopCustomerID.ToString() + "} ";
 
			retVal += "{ShopProductID : " + _ShopProductID.ToString() + "} ";
 
			// The float here is also formatted with the current culture, so the decimal separator
			// of this text can differ between machines.
			retVal += "{Incidence : " + _Incidence.ToString() + "} ";
 
			return retVal;
		}
	}
}
