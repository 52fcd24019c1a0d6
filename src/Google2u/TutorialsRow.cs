/*
 * Builds one tutorial row: ID, scene and step are parsed as integers with the invariant number
 * format, and text and name are trimmed. A failed parse logs an error naming the field and leaves
 * that field at 0. Values are read back by column name through GetStringData.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// One tutorial message: the text, the scene and sub-step it belongs to, and the speaker.
	/// </summary>
	[Serializable]
	public class TutorialsRow : IGoogle2uRow
	{
		public int _TutorialID;
		public string _Text;
		public int _Scene;
		public int _Step;
		public string _Name;

		public TutorialsRow(string __ID, string __TutorialID, string __Text, string __Scene, string __Step, string __Name)
		{
			int temp_int;
			if(int.TryParse(__TutorialID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_TutorialID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _TutorialID string: " + __TutorialID + " to int");
			}

			_Text = __Text.Trim();

			// temp_int is shared by all three parses, but each field is written only when its own
			// parse succeeds, so an earlier value can't carry into the next field.
			if(int.TryParse(__Scene, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Scene = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Scene string: " + __Scene + " to int");
			}

			if(int.TryParse(__Step, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Step = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Step string: " + __Step + " to int");
			}

			_Name = __Name.Trim();
		}

		public string GetStringData( string colID )
		{
			string retVal = string.Empty;
			// Unknown or differently cased names return the empty string.
			switch(colID) 
			{
				case "TutorialID": retVal = _TutorialID.ToString(); break;
				case "Text": retVal = _Text.ToString(); break;
				case "Scene": retVal = _Scene.ToString(); break;
				case "Step": retVal = _Step.ToString(); break;
				case "Name": retVal = _Name.ToString(); break;
			}
			return retVal;
		}
	}
}
