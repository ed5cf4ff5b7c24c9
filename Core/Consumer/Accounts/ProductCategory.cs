using Enterprise.Serialization;

namespace Core.Consumer.Accounts
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.Category"/>
	/// </summary>
	[DataRoot("category")]
	public class ProductCategory
	{
		private string _uri = null;
		private string _name = null;
		private string _style = null;
		private int? _order = null;

		/// <summary>
		/// Sets the category uri.
		/// </summary>
		[DataProperty("uri", DataSetType.Outgoing, DataSetType.Xml)]
		public string Uri { get { return _uri; } set { _uri = value; } }

		/// <summary>
		/// Sets a category name.
		/// </summary>
		[DataProperty("name", DataSetType.Outgoing, DataSetType.Xml)]
		public string Name { get { return _name; } set { _name = value; } }

		/// <summary>
		/// Sets a display style--a software suggestion for how to display the product.
		/// </summary>
		[DataProperty("style", DataSetType.Outgoing, DataSetType.Xml)]
		public string DisplayStyle { set { } }

		/// <summary>
		/// Sets a typically unused recommended order of precedence.
		/// </summary>
		[DataProperty("order", DataSetType.Outgoing, DataSetType.Xml)]
		public int? Order { get { return _order; } set { _order = value; } }
	}
}
