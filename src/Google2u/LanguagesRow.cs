using System;
using UnityEngine;



namespace Google2u
{
	/// <summary>
	/// This is a Row in the database.
	/// </summary>
	[System.Serializable]
	public class LanguagesRow : IGoogle2uRow
	{
		public string _Japanase
;
		public string _English
;
		public string _Simplifiedcharacters
;
		public string _TraditionalChinese
;

		/// <summary>
		/// __Key is not stored. Every text is trimmed except English, which keeps its surrounding
		/// whitespace, so the trimmed arguments must not be null.
		/// </summary>
		public LanguagesRow( 
		 string __Key
		, string __Japanase
		, string __English
		, string __Simplifiedcharacters
		, string __TraditionalChinese
		)
		{
		_Japanase
 = __Japanase.Trim();
		_English
 = __English;
		_Simplifiedcharacters
 = __Simplifiedcharacters.Trim();
		_TraditionalChinese
 = __TraditionalChinese.Trim();
		}

		/// <summary>
		/// Get Length of Row
		/// </summary>
		public int Length
		{
			// Must match the four cases 0 to 3 in GetStringDataByIndex.
			get
			{ return 4; }
		}
			
		/// <summary>
		/// Getter
		/// </summary>
		public string this [int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		/// <summary>
		/// Return a variable as string based on variable order and let other modules accessing it.
		/// </summary>
		/// <param name="index">Variable Index.</param>
		public string GetStringDataByIndex (int index)
		{
			// An index outside 0..3 returns an empty string.
			string Out = string.Empty;
			switch (index) {
			case 0:
				Out = _Japanase
.ToString();
				break;
			case 1:
				Out = _English
.ToString();
				break;
			case 2:
				Out = _Simplifiedcharacters
.ToString();
				break;
			case 3:
				Out = _TraditionalChinese
.ToString();
				break;
			default:
				break;
			}
			return Out; 
		}

		/// <summary>
		/// Return a variable by name as string which is convenient for other modules accessing it.
		/// </summary>
		/// <param name="colID">Variable Name.</param>
		public string GetStringData (string colID)
		{
			// Column names are case-sensitive and spelled exactly as the field names without the
			// underscore, including "Japanase".
			string Out = string.Empty;
			switch (colID) {
			case "Japanase":
				Out = _Japanase
.ToString();
				break;
			case "English":
				Out = _English
.ToString();
				break;
			case "Simplifiedcharacters":
				Out = _Simplifiedcharacters
.ToString();
				break;
			case "TraditionalChinese":
				Out = _TraditionalChinese
.ToString();
				break;
			default:
				break;
			}
			return Out; 
		}

		/// <summary>
		/// Quick dump as string.
		/// </summary>
		public override string ToString ()
		{
			string Out = string.Empty;
			Out += "{Japanase : " + _Japanase
.ToString() + "} ";
			Out += "{English : " + _English
.ToString() + "} ";
			Out += "{Simplifiedcharacters : " + _Simplifiedcharacters
.ToString() + "} ";
			Out += "{TraditionalChinese : " + _TraditionalChinese
.ToString() + "} ";
			return Out; 
		}
	}
}
