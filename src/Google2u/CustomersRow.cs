/*
 * Holds one parsed row of customer data. The constructor takes every column as a string, converts
 * each into a typed public field, and logs a Unity error instead of throwing when a value fails to
 * parse. The row can be read back as strings by column position, by column name or as one summary
 * line, each formatting the same seven fields.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using UnityEngine;
	
	[System.Serializable]
	public class CustomersRow : IGoogle2uRow
	{			
		/// <summary>
		/// __ID is accepted but never stored. A failed int or bool parse leaves that field at its
		/// default of 0 or false.
		/// </summary>
		public CustomersRow(string __ID
		                  , string __CustomerID
		                  , string __Name
		                  , string __Description
		                  , string __Object
		                  , string __MustLevel
		                  , string __MustProducts
		                  , string __Enable)
		{
			//$CustomerID$ --int
			int converted_CustomerID;
			// NumberStyles.Float lets "3.0" parse to 3, but a fractional value such as "3.5" still
			// fails for an int.
			if (int.TryParse(__CustomerID, NumberStyles.Float, CultureInfo.InvariantCulture, out converted_CustomerID))
			{
				_CustomerID = converted_CustomerID;
			}
			else
			{
				Debug.LogError("Failed To Convert _CustomerID string: "+ __CustomerID +" to int");
			}
						
			//$Name$ --string
			_Name = __Name.Trim();
			
			//$Description$ --string
			_Description = __Description.Trim();
			
			//$Object$ --string
			_Object = __Object.Trim();
			
			//$MustLevel$ --int
			int converted_MustLevel;
			if (int.TryParse(__MustLevel, NumberStyles.Float, CultureInfo.InvariantCulture, out converted_MustLevel))
			{
				_MustLevel = converted_MustLevel;
			}
			else
			{
				Debug.LogError("Failed To Convert _MustLevel string: "+ __MustLevel +" to int");
			}
						
			//$CSV_List$ --CSV_List
			int int_MustProducts;
			// Empty pieces are dropped, so "4,,7" gives [4, 7] and an empty cell gives an empty
			// list. A piece that fails to parse keeps its slot as 0, so "4,x" gives [4, 0].
			string[] strings_MustProducts = __MustProducts.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			_MustProducts = new List<int>();
			for(int i = 0; i < strings_MustProducts.Length; i++)
			{
				if (int.TryParse(strings_MustProducts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out int_MustProducts))
				{
					_MustProducts.Add(int_MustProducts);
				}
				else
				{
					_MustProducts.Add(0);
					Debug.LogError("Failed To Convert _MustProducts string: "+ strings_MustProducts[i] +" to int");
				}
			}
			
			//$Checkbox$ --bool
			bool bool_Enable;
			// bool.TryParse accepts only "true" or "false" in any letter case, so a cell such as
			// "1" or "yes" logs an error and leaves false.
			if (bool.TryParse(__Enable, out bool_Enable))
			{
				_Enable = bool_Enable;
			}
			else
			{
				Debug.LogError("Failed To Convert _Enable string: "+ __Enable +" to bool");
			}
			
		}
		
		
		public int _CustomerID;
		public string _Name;
		public string _Description;
		public string _Object;
		public int _MustLevel;
		public List<int> _MustProducts;
		public bool _Enable;

		

		public int Length 
		{
			get 
			{ 
				// Matches the index cases 0 to 6 below. The unstored ID column is not counted.
				return 7; 
			}
		}

		public string this[int i]    
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		
		public string GetStringDataByIndex(int index)
		{
			string temp_string_value = string.Empty;
			
			// An index outside 0 to 6 matches no case and returns an empty string rather than
			// throwing.
			switch(index)
			{
				case 0:temp_string_value = _CustomerID.ToString(); break;
				case 1:temp_string_value = _Name.ToString(); break;
				case 2:temp_string_value = _Description.ToString(); break;
				case 3:temp_string_value = _Object.ToString(); break;
				case 4:temp_string_value = _MustLevel.ToString(); break;
				// Rejoins the list as comma-separated text, so [4, 0] becomes "4,0".
				case 5:temp_string_value = string.Join(",", _MustProducts); break;
				case 6:temp_string_value = _Enable.ToString(); break;
			}
			
			return temp_string_value;
		}
	
		
		public string GetStringData(string colID)
		{
			string temp_string_value = string.Empty;
			
			// Names are matched exactly and case-sensitively. An unknown name, including "ID",
			// returns an empty string.
			switch(colID)
			{
				case "CustomerID": temp_string_value = _CustomerID.ToString(); break;
				case "Name": temp_string_value = _Name.ToString(); break;
				case "Description": temp_string_value = _Description.ToString(); break;
				case "Object": temp_string_value = _Object.ToString(); break;
				case "MustLevel": temp_string_value = _MustLevel.ToString(); break;
				case "MustProducts": temp_string_value = string.Join(",", _MustProducts); break;
				case "Enable": temp_string_value = _Enable.ToString(); break;
			}
			
			return temp_string_value;
		}
	
		/// <summary>
		/// Yields brace-wrapped name and value pairs, each followed by a space, so the text ends
		/// with a trailing space.
		/// </summary>
		public override string ToString()
		{
			string outputtemp = string.Empty;

			outputtemp += "{CustomerID : "+ _CustomerID.ToString() +"} ";
			outputtemp += "{Name : "+ _Name.ToString() +"} ";
			outputtemp += "{Description : "+ _Description.ToString() +"} ";
			outputtemp += "{Object : "+ _Object.ToString() +"} ";
			outputtemp += "{MustLevel : "+ _MustLevel.ToString() +"} ";
			outputtemp += "{MustProducts : "+ string.Join(",", _MustProducts) +"} ";
			outputtemp += "{Enable : "+ _Enable.ToString() +"} ";

			
			return outputtemp;
		}
	}
}
