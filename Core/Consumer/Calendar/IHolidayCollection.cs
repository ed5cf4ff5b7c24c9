using System;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
   /// <summary>
   /// Defines a property and a single method for read-only access to a <see cref="HolidayCollection"/> type object.
   /// </summary>
   [DataRoot("holidays", DefaultType = typeof(HolidayCollection))]
   public interface IHolidayCollection : IEnumerable<DateTime>
   {
      #region Methods

      /// <summary>
      /// The collection enumerates the holiday dates, and this method tests a single date against
      /// them.
      /// </summary>
      bool IsHoliday(DateTime date);

      #endregion
   }
}
