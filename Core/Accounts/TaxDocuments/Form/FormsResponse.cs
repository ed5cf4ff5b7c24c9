/*
 * Response model whose single settable Forms property carries the form collection, mapped to the
 * "forms" key.
 */
using Enterprise.Serialization;
using Online.Consumer.TaxDocs.Form;

namespace Core.Accounts.TaxDocuments.Form
{
	[DataRoot("response")]
	public class FormsResponse : IFormsResponse
	{
		private IFormCollection forms;

		[DataProperty("forms", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public IFormCollection Forms { get => forms; set => forms = value; }
	}
}
