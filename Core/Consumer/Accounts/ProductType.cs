using Enterprise.Serialization;

namespace Core.Consumer.Accounts
{
	/// <summary>
	/// Product designation information to identify the account type.
	/// </summary>
	[DataRoot("product")]
	public class ProductType
	{
		private string _code = null;
		private string _family = null;
		private string _name = null;

		/// <summary>
		/// Sets the product code. <seealso cref="IFinancialAccount.Product"/>
		/// </summary>
		[DataProperty("code", DataSetType.Outgoing, DataSetType.Xml)]
		public string Code { get { return _code; } set { _code = value; } }

		/// <summary>
		/// Sets the product family. <seealso cref="IFinancialAccount.Product"/>
		/// </summary>
		[DataProperty("family", DataSetType.Outgoing, DataSetType.Xml)]
		public string Family { get { return _family; } set { _family = value; } }

		/// <summary>
		/// Sets the product name. <seealso cref="IFinancialAccount.Product"/>
		/// </summary>
		[DataProperty("name", DataSetType.Outgoing, DataSetType.Xml)]
		public string Name { get { return _name; } set { _name = value; } }
	}
}
