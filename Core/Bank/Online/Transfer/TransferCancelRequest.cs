/*
 * Carries a cancel request under the request root: an id, a nonce and a scope wrapped in
 * Enum<TransferMaintenanceScope>. Unlike the response types, every setter is public, so callers
 * build and fill it directly, and nothing here checks that any value is set.
 */
using System;

using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
	[DataRoot("request")]
	public class TransferCancelRequest
	{
		#region Private Members

		private string id;
		private string nonce;
		private Enum<TransferMaintenanceScope> scope;

		#endregion

		#region Public Members

		[DataAttribute("id", DataSetType.ExpressionRequest)]
		public string Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		[DataProperty("nonce", DataSetType.ExpressionRequest)]
		public string Nonce
		{
			get { return this.nonce; }
			set { this.nonce = value; }
		}

		[DataAttribute("scope", DataSetType.ExpressionRequest)]
		public Enum<TransferMaintenanceScope> Scope
		{
			get { return this.scope; }
			set { this.scope = value; }
		}

		#endregion
	}
}
