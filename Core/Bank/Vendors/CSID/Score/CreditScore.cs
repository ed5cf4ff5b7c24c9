/*
 * Credit score record with a date, numeric score, bureau name and lists of positive and negative
 * ScoreFactor entries.
 */
using System;
using System.Collections.Generic;

namespace Bank.Vendors.CSID.Score
{
	using Enterprise.Serialization;
	using Enterprise.ServiceModel;

	/// <summary>
	/// Mapped twice: for the Enterprise serializer under root "score", and as a runtime
	/// DataContract with its own name and namespace.
	/// </summary>
	[DataRoot("score")]
	[System.Runtime.Serialization.DataContract(Name = "CreditScore", Namespace = "urn:bank:online:creditscore")]
	public class CreditScore
	{
		[DataAttribute("date", DataSetType.All)]
		public DateTime Date { set; get; }

		[DataAttribute("score", DataSetType.All)]
		public int Score { set; get; }

		[DataAttribute("bureau", DataSetType.All)]
		public string Bureau { set; get; }

		/// <summary>
		/// Unlike the request types, these properties have public getters; the lists are never
		/// created here, so they stay null until assigned.
		/// </summary>
		[DataList("positive_factors", DataSetType.All, DataSetType.Response)]
		public List<ScoreFactor> PositiveFactors { set; get; }

		[DataList("negative_factors", DataSetType.All, DataSetType.Response)]
		public List<ScoreFactor> NegativeFactors { set; get; }
	}
}
