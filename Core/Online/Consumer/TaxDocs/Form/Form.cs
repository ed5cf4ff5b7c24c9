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
		public string FirstName { get { return this.aab; }set{this.aab=value;}}

		string aac;
		[Enterprise.Serialization.DataProperty("middle_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string MiddleName { get { return this.aac; }set{this.aac=value;}}

		string aad;
		[Enterprise.Serialization.DataProperty("name1_or_lastname", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string LastName { get { return this.aad; }set{this.aad=value;}}

		string aae;
		[Enterprise.Serialization.DataProperty("recip_addr", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Address1 { get { return this.aae; }set{this.aae=value;}}

		string aaf;
		[Enterprise.Serialization.DataProperty("recip_add2", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Address2 { get { return this.aaf; }set{this.aaf=value;}}

		string aag;
		[Enterprise.Serialization.DataProperty("recip_city", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string City { get { return this.aag; }set{this.aag=value;}}

		string aah;
		[Enterprise.Serialization.DataProperty("recip_state", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string State { get { return this.aah; }set{this.aah=value;}}

		string aai;
		[Enterprise.Serialization.DataProperty("recip_zip", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Zip { get { return this.aai; }set{this.aai=value;}}

		string aaj;
		[Enterprise.Serialization.DataProperty("country", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Country { get { return this.aaj; }set{this.aaj=value;}}

		string aak;
		[Enterprise.Serialization.DataProperty("form_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FormId { get { return this.aak; }set{this.aak=value;}}

		string aal;
		[Enterprise.Serialization.DataProperty("form_type", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FormType { get { return this.aal; }set{this.aal=value;}}

		string aam;
		[Enterprise.Serialization.DataProperty("tax_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string TaxYear { get { return this.aam; }set{this.aam=value;}}

		string aan;
		[Enterprise.Serialization.DataProperty("onesource_customer_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string OneSourceCustomerID { get { return this.aan; }set{this.aan=value;}}

		string aao;
		[Enterprise.Serialization.DataProperty("sub_system", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string SubSystem { get { return this.aao; }set{this.aao=value;}}

		string aap;
		[Enterprise.Serialization.DataProperty("account_number", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string AccountNumber { get { return this.aap; }set{this.aap=value;}}
	}
}
