using Google2u;

/// <summary>
/// Text lookups for the UI. Languages rows are read in the column of SystemManager.Language; the
/// other tables carry a single text column, which is returned as it is.
/// </summary>
public static class Google2uStringLocalize
{
	public static string GetLocalize(Languages.rowIds id)
	{
		LanguagesRow row = Languages.Instance.GetRow(id);
		if (row == null)
			return string.Empty;
		switch (SystemManager.Language)
		{
		case SystemManager.SupportLanguages.English:
			return row._English;
		case SystemManager.SupportLanguages.ChineseTraditional:
			return row._TraditionalChinese;
		case SystemManager.SupportLanguages.ChineseSimplified:
			return row._Simplifiedcharacters;
		default:
			return row._Japanase;
		}
	}

	public static string Name(CustomersRow row)
	{
		return row._Name;
	}

	public static string Name(ItemsRow row)
	{
		return row._Name;
	}

	public static string Name(TutorialsRow row)
	{
		return row._Name;
	}

	public static string Description(CustomersRow row)
	{
		return row._Description;
	}

	public static string Text(TutorialsRow row)
	{
		return row._Text;
	}

	public static string MessageValue(LinesRow row)
	{
		return row._MessageValue;
	}

	public static string Value(EventLinesRow row)
	{
		return row._Value;
	}
}

/// <summary>
/// Same lookup as Google2uStringLocalize.GetLocalize.
/// </summary>
public static class Google2uTextLocalize
{
	public static string Translate(Languages.rowIds id)
	{
		return Google2uStringLocalize.GetLocalize(id);
	}
}
