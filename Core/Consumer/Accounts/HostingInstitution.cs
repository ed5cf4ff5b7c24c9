using Enterprise.Serialization;

namespace Core.Consumer.Accounts
{
	/// <summary>
	/// Representation of an institution's information
	/// </summary>
	[DataRoot("institution")]
	public class HostingInstitution
	{
		private string _code = null;
		private string _name = null;

		/// <summary>
		/// A short unique and persistent symbol to identify the institution. <seealso cref="IFinancialAccount.Institution"/>
		/// </summary>
		[DataProperty("code", DataSetType.Outgoing, DataSetType.Xml)]
		public string Code { get { return _code; } set { _code = value; } }

		/// <summary>
		/// A friendly name for the institution. <seealso cref="IFinancialAccount.Institution"/>
		/// </summary>
		[DataProperty("name", DataSetType.Outgoing, DataSetType.Xml)]
		public string Name { get { return _name; } set { _name = value; } }
	}
}
