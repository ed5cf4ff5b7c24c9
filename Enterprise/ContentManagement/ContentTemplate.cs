/*
 * A ContentSection with one extra attribute naming a template engine, written under a "template"
 * root; being sealed, nothing derives from it.
 */
namespace Enterprise.ContentManagement
{
	using Enterprise.Serialization;
	using System.Runtime.Serialization;

	[DataRoot("template")]
	[DataContract(Name = "ContentTemplate", Namespace = "urn:enterprise:content")]
	public sealed class ContentTemplate : ContentSection
	{
		[DataMember]
		[DataAttribute("template_engine", DataSetType.Content)]
		public string TemplateEngine { set; get; }
	}
}
