/*
 * Anomaly variant of the forms response; Forms is implemented explicitly, so reading it through
 * IFormsResponse throws InvalidOperationException instead of returning data.
 */
using System;
using Core.Anomalies;
using Enterprise.Serialization;
using Online.Consumer.TaxDocs.Form;

namespace Core.Accounts.TaxDocuments.Form
{
	[DataRoot("anomaly")]
	public class FormsResponseAnomaly : Anomaly, IFormsResponse
	{
		IFormCollection IFormsResponse.Forms => throw new InvalidOperationException("In response to an anomaly we should not be trying to use the type of information contained in the domain's model or response.");
	}
}
