/*
 * Describes a response status for two serializers at once. DataContract and DataMember expose
 * every property to data-contract serialization, while DataRoot, DataAttribute and DataProperty
 * give the Enterprise mapping its root name "response" and the name of each member.
 */
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Enterprise.ServiceModel
{
	[DataRoot("response")]
	[DataContract(Name="ResponseCodeDetail", Namespace = "urn:enterprise:entities")]
	public class ResponseCodeDetail
	{
		#region Status Response Data
		decimal _statusCode;

		/// <summary>
		/// C# resolves [DataAttribute] to DataAttributeAttribute, so code and class are mapped as
		/// data attributes, while Name and Summary below use DataProperty with inherited output.
		/// </summary>
		[DataMember]
		[DataAttribute("code", Enterprise.Serialization.DataSetType.Content)]
		public decimal StatusCode { get { return this._statusCode; } set { this._statusCode = value; } }

		ResponseCodeClass _class;

		[DataMember]
		[DataAttribute("class", Enterprise.Serialization.DataSetType.Content)]
		public ResponseCodeClass Class { get { return this._class; } set { this._class = value; } }

		string _name;

		[DataMember]
		[DataProperty("name", Enterprise.Serialization.DataSetType.Content, Enterprise.Serialization.DataSetType.Inherit)]
		public string Name { get { return this._name; } set { this._name = value; } }

		string _summary;

		[DataMember]
		[DataProperty("summary", Enterprise.Serialization.DataSetType.Content, Enterprise.Serialization.DataSetType.Inherit)]
		public string Summary { get { return this._summary; } set { this._summary = value; } }
		#endregion
	}
}
