using System;
using System.Collections.Generic;

namespace Online.Consumer.TaxDocs.Form
{
	/// <summary>
	/// Form Object
	/// </summary>
	[Enterprise.Serialization.DataRoot]
	public partial class Form : IForm
	{
		string aab;
		[Enterprise.Serialization.DataProperty("first_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FirstName {set{this.aab=value;}}

		string aac;
		[Enterprise.Serialization.DataProperty("middle_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string MiddleName {set{this.aac=value;}}

		string aad;
		[Enterprise.Serialization.DataProperty("name1_or_lastname", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string LastName {set{this.aad=value;}}

		string aae;
		[Enterprise.Serialization.DataProperty("recip_addr", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Address1 {set{this.aae=value;}}

		string aaf;
		[Enterprise.Serialization.DataProperty("recip_add2", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Address2 {set{this.aaf=value;}}

		string aag;
		[Enterprise.Serialization.DataProperty("recip_city", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string City {set{this.aag=value;}}

		string aah;
		[Enterprise.Serialization.DataProperty("recip_state", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string State {set{this.aah=value;}}

		string aai;
		[Enterprise.Serialization.DataProperty("recip_zip", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Zip {set{this.aai=value;}}

		string aaj;
		[Enterprise.Serialization.DataProperty("country", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Country {set{this.aaj=value;}}

		string aak;
		[Enterprise.Serialization.DataProperty("form_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FormId {set{this.aak=value;}}

		string aal;
		[Enterprise.Serialization.DataProperty("form_type", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FormType {set{this.aal=value;}}

		string aam;
		[Enterprise.Serialization.DataProperty("tax_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string TaxYear {set{this.aam=value;}}

		string aan;
		[Enterprise.Serialization.DataProperty("onesource_customer_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string OneSourceCustomerID {set{this.aan=value;}}

		string aao;
		[Enterprise.Serialization.DataProperty("sub_system", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string SubSystem {set{this.aao=value;}}

		string aap;
		[Enterprise.Serialization.DataProperty("account_number", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string AccountNumber {set{this.aap=value;}}
	}
}
