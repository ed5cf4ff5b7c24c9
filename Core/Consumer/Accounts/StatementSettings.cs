using Enterprise.Serialization;

namespace Core.Consumer.Accounts
{
	/// <summary>
	/// <seealso cref="IFinancialAccount.Statements"/>
	/// </summary>
	[DataRoot("statements")]
	public class StatementSettings
	{
		private string _cycle = null;
		private bool? _paperlessEligibility = null;
		private bool? _isPaperless = null;

		/// <summary>
		/// A label for the periodicity of the paper statements.
		/// </summary>
		[DataProperty("cycle", DataSetType.Outgoing, DataSetType.Xml)]
		public string Cycle { get { return _cycle; } set { _cycle = value; } }

		/// <summary>
		/// Represents the member signed up or due to be opted in to paperless statements for this product, or it could represent the standard signup for a member lacking this product account.
		/// <seealso cref="IFinancialAccount.Statements"/>
		/// </summary>
		[DataProperty("paperless_eligible", DataSetType.Outgoing, DataSetType.Xml)]
		public bool? PaperlessEligibility { get { return _paperlessEligibility; } set { _paperlessEligibility = value; } }

		/// <summary>
		/// Current enrollment status in the statement program.
		/// </summary>
		[DataProperty("paperless", DataSetType.Outgoing, DataSetType.Xml)]
		public bool? IsPaperless { get { return _isPaperless; } set { _isPaperless = value; } }
	}
}
