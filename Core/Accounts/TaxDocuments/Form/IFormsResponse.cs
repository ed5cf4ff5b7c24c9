using Enterprise.Serialization;
using Online.Consumer.TaxDocs.Form;

namespace Core.Accounts.TaxDocuments.Form
{
   /// <summary>
   /// Defines methods for read-access to a <see cref="FormsResponse"/> type object.
   /// </summary>
   [DataRoot("response", DefaultType = typeof(FormsResponse))]
   public interface IFormsResponse
   {
      #region: Properties: Public

      /// <summary>
      /// Gets a Form collection that the <see cref="IFormsResponse"/> object contains.
      /// </summary>
      IFormCollection Forms { get; }

      #endregion
   }
}
