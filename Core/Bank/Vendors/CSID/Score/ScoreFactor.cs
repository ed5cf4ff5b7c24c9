/*
 * Describes one credit score factor with an integer code, short and detailed text, and a tip, all
 * mapped through DataAttribute; without DataMember, none of them joins its WCF contract.
 */
namespace Bank.Vendors.CSID.Score
{
	using Enterprise.Serialization;
	using Enterprise.ServiceModel;

	[DataRoot("factor")]
	[System.Runtime.Serialization.DataContract(Name = "ScoreFactor", Namespace = "urn:bank:online:creditscore")]
	public class ScoreFactor
	{
		/// <summary>
		/// An int, so an unset code reads as 0.
		/// </summary>
		[DataAttribute("code", DataSetType.All)]
		public int Code { set; get; }

		[DataAttribute("description", DataSetType.All)]
		public string ShortDescription { set; get; }

		[DataAttribute("details", DataSetType.All)]
		public string DetailedDescription { set; get; }

		[DataAttribute("tip", DataSetType.All)]
		public string ScoreTip { set; get; }
	}
}
