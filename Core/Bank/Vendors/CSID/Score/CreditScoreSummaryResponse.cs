/*
 * Response holding a list of credit score entries under the credit_scores root, plus an error flag
 * and a code. None of its properties has DataMember, so its WCF contract declares no members of
 * its own.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bank.Vendors.CSID.Score
{
	using Enterprise.Serialization;
	using Online.Security;

	[DataRoot("credit_scores")]
	[DataContract(Name = "CreditScoreSummaryResponse", Namespace = "urn:bank:online:creditscore")]
	public class CreditScoreResponse : ProtectedSystemResponse
	{        
		/// <summary>
		/// Not initialized here; null until assigned.
		/// </summary>
		[DataList("history", DataSetType.All, DataSetType.Response)]
		public List<CreditScore> ScoreHistory { set; get; }

		[DataAttribute("error_data", DataSetType.All)]
		public bool ErrorGettingData { set; get; }

		[DataAttribute("code", DataSetType.All)]
		public string Code { set; get; }
	}
}
