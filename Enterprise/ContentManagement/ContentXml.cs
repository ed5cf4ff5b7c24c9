/*
 * A Content subtype with no members of its own, giving the "xml" root and the ContentXml contract
 * name.
 */
namespace Enterprise.ContentManagement
{
	using Enterprise.Serialization;
	using System.Runtime.Serialization;

	[DataRoot("xml")]
	[DataContract(Name = "ContentXml", Namespace = "urn:enterprise:content")]
	public sealed class ContentXml : Content
	{
	}
}
