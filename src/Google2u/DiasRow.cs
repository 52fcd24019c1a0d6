/*
 * Holds one typed row of six columns, built from strings. The constructor parses the four integer
 * columns with the invariant culture and the flag with bool.TryParse. Any value that fails is
 * logged to the Unity console, its field keeps its default, and construction goes on. After that
 * the row is read back as strings by position through the indexer or GetStringDataByIndex, by
 * column name through GetStringData, or all at once through ToString, with Length giving the
 * number of positions.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class DiasRow : IGoogle2uRow
	{
		public int _DiaID;
		public int _Count;
		public int _FreeCount;
		public int _Price;
		public string _Identifier;
		public bool _Special;

		public DiasRow(string __ID, string __DiaID, string __Count, string __FreeCount, string __Price, string __Identifier, string __Special)
		{
			int temp_int;
			// NumberStyles.Any with the invariant culture accepts surrounding whitespace, a sign
			// and thousands separators, so " 1,200 " gives 1200; on failure _DiaID stays 0.
			if(int.TryParse(__DiaID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_DiaID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _DiaID string: " + __DiaID + " to int");
			}

			if(int.TryParse(__Count, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Count = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Count string: " + __Count + " to int");
			}

			if(int.TryParse(__FreeCount, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_FreeCount = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _FreeCount string: " + __FreeCount + " to int");
			}

			if(int.TryParse(__Price, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Price = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Price string: " + __Price + " to int");
			}


			// Trim drops surrounding whitespace; unlike the parsed columns, a null __Identifier
			// throws here instead of being logged.
			_Identifier = __Identifier.Trim();


			bool temp_bool; 
			// bool.TryParse accepts only "True" or "False" in any letter case, so "1" or "yes"
			// logs an error and leaves _Special false.
			if(bool.TryParse(__Special, out temp_bool))
			{
				_Special = temp_bool;
			}
			else
			{
				Debug.LogError("Failed To Convert _Special string: " + __Special + " to bool");
			}

		}


		public int Length
		{
			get
			{
				// Matches the six cases 0 to 5 of GetStringDataByIndex.
				return 6;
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
	
			// An index outside 0 to 5 matches no case and yields an empty string rather than
			// throwing.
			switch(index) 
			{
				case 0:
					retVal =  _DiaID.ToString();
					break;
 
				case 1:
					retVal =  _Count.ToString();
					break;
 
				case 2:
					retVal =  _FreeCount.ToString();
					break;
 
				case 3:
					retVal =  _Price.ToString();
					break;
 
				case 4:
					retVal =  _Identifier.ToString();
					break;
 
				case 5:
					retVal =  _Special.ToString();
					break;
 
			}
			return retVal;
		}

		public string GetStringData( string colID )
		{
			string retVal = string.Empty;
	
			// Names must match exactly, with case, so "price" returns an empty string just as an
			// unknown name does.
			switch(colID) 
			{
				case "DiaID":
					retVal =  _DiaID.ToString();
					break;
 
				case "Count":
					retVal =  _Count.ToString();
					break;
 
				case "FreeCount":
					retVal =  _FreeCount.ToString();
					break;
 
				case "Price":
					retVal =  _Price.ToString();
					break;
 
				case "Identifier":
					retVal =  _Identifier.ToString();
					break;
 
				case "Special":
					retVal =  _Special.ToString();
					break;
 
			}
			return retVal;
		}

		public override string ToString()
		{
			string retVal = string.Empty;
			// Each column is written as "{Name : value} " with a trailing space, e.g. "{Price :
			// 120} ".
			retVal += "{DiaID : " + _DiaID.ToString() + "} ";
 
			retVal += "{Count : " + _Count.ToString() + "} ";
 
			retVal += "{FreeCount : " + _FreeCount.ToString() + "} ";
 
			retVal += "{Price : " + _Price.ToString() + "} ";
 
			retVal += "{Identifier : " + _Identifier.ToString() + "} ";
 
			retVal += "{Special : " + _Special.ToString() + "} ";
 
			return retVal;
		}
	}
}
