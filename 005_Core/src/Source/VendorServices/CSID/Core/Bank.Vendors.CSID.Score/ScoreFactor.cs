namespace Bank.Vendors.CSID.Score
{
	using Enterprise.Serialization;
	using Enterprise.ServiceModel;

	[DataRoot("factor")]
	[System.Runtime.Serialization.DataContract(Name = "ScoreFactor", Namespace = "urn:bank:online:creditscore")]
	public class ScoreFactor
	{
		[DataAttribute("code", DataSetType.All)]
		public int Code { set; private get; }

		[DataAttribute("description", DataSetType.All)]
		public string ShortDescription { set; private get; }

		[DataAttribute("details", DataSetType.All)]
		public string DetailedDescription { set; private get; }

		[DataAttribute("tip", DataSetType.All)]
		public string ScoreTip { set; private get; }
	}
}
