using Enterprise.Serialization;

namespace Core.Consumer.Accounts.Components
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.Collateral"/>
	/// </summary>
	[DataRoot("collateral")]
	public partial class Collateral : IFinancialAccountComponent
	{
		/// <summary>
		/// Starts as null until assigned elsewhere, so any reader of this field must handle null.
		/// </summary>
		private string _installment = null;

		/// <summary>
		/// Provides a human readable description of collateral information related to the account.
		/// </summary>
		[DataProperty("description", DataSetType.Outgoing, DataSetType.Xml)]
		public string Description { set { } }
	}
}
