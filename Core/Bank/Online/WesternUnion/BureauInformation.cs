/*
 * Holds a bureau's name, two phone numbers and url, each mapped to a named attribute under root
 * "bureau_information"; outside code can assign these values but cannot read them.
 */
namespace Bank.Online.WesternUnion
{
	using Enterprise.Serialization;

	[DataRoot("bureau_information")]
	public class BureauInformation
	{
		[DataAttribute("name", DataSetType.All)]
		public string Name { set; private get; }

		[DataAttribute("phone", DataSetType.All)]
		public string Phone { set; private get; }

		[DataAttribute("phone_alternate", DataSetType.All)]
		public string PhoneAlternate { set; private get; }

		[DataAttribute("url", DataSetType.All)]
		public string Url { set; private get; }
	}
}
