namespace Utilities.SQ
{
	/// <summary> A store product as the store reports it </summary>
	public class ProductItem
	{
		public string id;
		public string title;
		public string description;
		public string price;
		public string localizedPrice;
		public string currencyCode;
	}
}
