/*
 * Represents a failed form lookup as an IForm, so it can sit wherever a form is expected. Cause
 * and Message come from Anomaly. Each of the fifteen IForm properties throws
 * InvalidOperationException, whose message joins Cause and Message with ": ". Callers should test
 * for FormAnomaly, or read Cause and Message, before touching any form field.
 */
using System;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.Form
{
   /// <summary>
   /// Serialization root element for <see cref="FormAnomaly"/> type.
   /// </summary>
   [DataRoot("anomaly")]
   public class FormAnomaly : Anomaly, IForm
   {
      #region Implementation of IForm

      /// <summary>
      /// These are explicit implementations, so code holding a FormAnomaly reference does not reach
      /// them; only access through IForm throws.
      /// </summary>
      string IForm.FirstName
      {
         get
         {
            // For example, Cause "Timeout" with Message "no reply" gives "Timeout: no reply"; a
            // null part is concatenated as empty text.
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.MiddleName
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.LastName
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.Address1
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.Address2
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.City
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.State
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.Zip
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.Country
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      /// <summary>
      /// Identifying fields throw as well, so there is no way to learn which form failed through
      /// IForm alone.
      /// </summary>
      string IForm.FormId
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.FormType
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.TaxYear
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.OneSourceCustomerID
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IForm.SubSystem
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      /// <summary>
      /// Last of the fifteen properties. A property added to IForm needs a matching throwing getter
      /// here, or this class will not compile.
      /// </summary>
      string IForm.AccountNumber
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      #endregion
   }
}
