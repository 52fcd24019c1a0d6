namespace Google2u
{
	/// <summary>
	/// A row of a Google2u table; columns are looked up by name.
	/// </summary>
	public interface IGoogle2uRow
	{
		string GetStringData(string colID);
	}

	/// <summary>
	/// A Google2u table; rows are looked up by their row name, e.g. "ID_1".
	/// </summary>
	public interface IGoogle2uDB
	{
		IGoogle2uRow GetGenRow(string rowString);
	}
}
