using System;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
   /// <summary>
   /// Defines methods for read-only access to a <see cref="Calendar"/> type object.
   /// </summary>
   [DataRoot("calendar", DefaultType = typeof(Calendar))]
   public interface ICalendar
   {
      #region Properties

      /// <summary>
      /// The bounds are nullable, so callers must handle null before comparing dates.
      /// </summary>
      DateTime? From { get; }
      DateTime? Thru { get; }
      DateTime? MaximumDate { get; }
      WeekDayCollection EligibleWeekdays { get; }
      IHolidayCollection Holidays { get; }

      #endregion
   }
}
