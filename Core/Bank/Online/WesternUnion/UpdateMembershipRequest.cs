/*
 * Carries a membership update under a "membership" root: a nonce, the current and new numbers, and
 * whether to include receivers. Nonce is mapped with DataProperty using Read and Write, while the
 * other three use DataAttribute with Read only.
 */
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model of a Western Union membership update request.
	/// </summary>

	[DataRoot("membership")]

	public class UpdateMembershipRequest
	{
		private string nonce;
		private string currentNumber;
		private string newNumber;
		/// <summary>
		/// A plain bool, so the request carries false unless a caller sets it; it cannot express
		/// "not given".
		/// </summary>
		private bool includeReceivers;

		[DataProperty("nonce", DataSetType.Read, DataSetType.Write)]
		public string Nonce

		{
			get { return nonce; }
			set
			{
				nonce = value;
			}
		}

		[DataAttribute("current_number", DataSetType.Read)]
		public string CurrentNumber

		{
			get { return currentNumber; }
			set
			{
				currentNumber = value;
			}
		}

		[DataAttribute("new_number", DataSetType.Read)]
		public string NewNumber

		{
			get { return newNumber; }
			set
			{
				newNumber = value;
			}
		}

		[DataAttribute("include_receivers", DataSetType.Read)]
		public bool IncludeReceivers

		{
			get { return includeReceivers; }
			set
			{
				includeReceivers = value;
			}
		}
	}
}
