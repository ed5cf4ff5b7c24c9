using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.EStatement
{
   /// <summary>
   /// Serialization root element for <see cref="EStatementRequest"/> type.
   /// </summary>
   [DataRoot("request")]
   public class EStatementRequest
   {
      #region Member Variables

      private string formId;
      private string formType;
      private string accountId;
      private string taxYear;

      #endregion

      #region Properties

      /// <summary>
      /// Sets the form id element.
      /// </summary>
      [DataProperty("form_id", DataSetType.Read, DataSetType.Empty)]
      public string FormId
      {
         get { return this.formId; }
         set { this.formId = value; }
      }

      /// <summary>
      /// Sets the form type element.
      /// </summary>
      [DataProperty("form_type", DataSetType.Read, DataSetType.Empty)]
      public string FormType
      {
         get { return this.formType; }
         set { this.formType = value; }
      }

      /// <summary>
      /// Sets the account id element.
      /// </summary>
      [DataProperty("account_Id", DataSetType.Read, DataSetType.Empty)]
      public string AccountId
      {
         get { return this.accountId; }
         set { this.accountId = value; }
      }

      /// <summary>
      /// Sets the tax year element.
      /// </summary>
      [DataProperty("tax_year", DataSetType.Read, DataSetType.Empty)]
      public string TaxYear
      {
         get { return this.taxYear; }
         set { this.taxYear = value; }
      }
      #endregion
   }
}
