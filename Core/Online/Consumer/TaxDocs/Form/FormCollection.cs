using System.Collections.Generic;
using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.Form
{
   /// <summary>
   /// Serialization root element for <see cref="FormCollection"/> type.
   /// </summary>
   [DataRoot]
   public class FormCollection : List<Form>, IFormCollection
   {
      #region Constructors

      /// <summary>
      /// Initializes a new instance of the <see cref="FormCollection"/> class.
      /// </summary>
      public FormCollection()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="FormCollection"/> class, that contains elements copied from the specified collection.
      /// </summary>
      public FormCollection(IEnumerable<Form> collection) : base(collection)
      {
      }

      #endregion
   }
}
