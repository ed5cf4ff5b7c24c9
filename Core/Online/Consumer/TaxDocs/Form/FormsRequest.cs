using System.Collections.Generic;
using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.Form
{
   /// <summary>
   /// Serialization root element for <see cref="FormsRequest"/> type.
   /// </summary>
   [DataRoot("request")]
   public class FormsRequest
   {
      private string accountId;
      private List<string> taxYears;
      #region Properties
      /// <summary>
      /// Sets the AccountId element.
      /// </summary>
      [DataProperty("account_id", DataSetType.Read, DataSetType.Empty)]
      public string AccountId
      {
         get { return this.accountId; }
         set { this.accountId = value; }
      }

      /// <summary>
      /// Sets the Tax Years element.
      /// </summary>
      [DataProperty("tax_years", DataSetType.Read, DataSetType.Empty)]
      public List<string> TaxYears
      {
         get { return this.taxYears; }
         set { this.taxYears = value; }
      }

      #endregion
   }
}
