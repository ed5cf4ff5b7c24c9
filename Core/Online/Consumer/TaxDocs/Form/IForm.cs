using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.Form
{
   /// <summary>
   /// Defines methods for read-access to a <see cref="Form"/> type instance.
   /// </summary>
   [DataRoot("response", DefaultType = typeof(Form))]
   public interface IForm
   {
      #region Properties

      /// <summary>
      /// Gets the first name element.
      /// </summary>
      [DataProperty("first_name", DataSetType.Read, DataSetType.Empty)]
      string FirstName { get; }

      /// <summary>
      /// Gets the middle name element.
      /// </summary>
      [DataProperty("middle_name", DataSetType.Read, DataSetType.Empty)]
      string MiddleName { get; }

      /// <summary>
      /// Gets the last name element.
      /// </summary>
      [DataProperty("name1_or_lastname", DataSetType.Read, DataSetType.Empty)]
      string LastName { get; }

      /// <summary>
      /// Gets the address1 element.
      /// </summary>
      [DataProperty("recip_addr", DataSetType.Read, DataSetType.Empty)]
      string Address1 { get; }

      /// <summary>
      /// Gets the address2 element.
      /// </summary>
      [DataProperty("recip_add2", DataSetType.Read, DataSetType.Empty)]
      string Address2 { get; }

      /// <summary>
      /// Gets the city element.
      /// </summary>
      [DataProperty("recip_city", DataSetType.Read, DataSetType.Empty)]
      string City { get; }

      /// <summary>
      /// Gets the state element.
      /// </summary>
      [DataProperty("recip_state", DataSetType.Read, DataSetType.Empty)]
      string State { get; }

      /// <summary>
      /// Gets the zip element.
      /// </summary>
      [DataProperty("recip_zip", DataSetType.Read, DataSetType.Empty)]
      string Zip { get; }

      /// <summary>
      /// Gets the country element.
      /// </summary>
      [DataProperty("country", DataSetType.Read, DataSetType.Empty)]
      string Country { get; }

      /// <summary>
      /// Gets the form id element.
      /// </summary>
      [DataProperty("form_id", DataSetType.Read, DataSetType.Empty)]
      string FormId { get; }

      /// <summary>
      /// Gets the form type element.
      /// </summary>
      [DataProperty("form_type", DataSetType.Read, DataSetType.Empty)]
      string FormType { get; }

      /// <summary>
      /// Gets the tax year element.
      /// </summary>
      [DataProperty("tax_year", DataSetType.Read, DataSetType.Empty)]
      string TaxYear { get; }

      /// <summary>
      /// Gets the onesource customer id element.
      /// </summary>
      [DataProperty("onesource_customer_id", DataSetType.Read, DataSetType.Empty)]
      string OneSourceCustomerID { get; }

      /// <summary>
      /// Gets the sub system element.
      /// </summary>
      [DataProperty("sub_system", DataSetType.Read, DataSetType.Empty)]
      string SubSystem { get; }

      /// <summary>
      /// Gets the account number element.
      /// </summary>
      [DataProperty("account_number", DataSetType.Read, DataSetType.Empty)]
      string AccountNumber { get; }

      #endregion
   }
}
