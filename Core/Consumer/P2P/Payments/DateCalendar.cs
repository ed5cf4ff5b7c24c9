/*
 * Declares the P2P payment calendar: cut-off time and next cut-off, latest allowed date,
 * processing time zone as an offset and a Uri string, eligible weekdays, and a holiday collection
 * that can be enumerated as dates or queried with IsHoliday.
 */
namespace Core.Consumer.P2P.Payments
{
   using Enterprise.Serialization;

   using System;
   using System.Collections.Generic;

   #region Interfaces

   [DataRoot("calendar", DefaultType = typeof(P2PCalendar))]
   public interface IP2PCalendar
   {
      TimeSpan? CutOffTime { get; }
      DateTime? NextCutoff { get; }
      DateTime? MaximumDate { get; }
      /// <summary>
      /// Held as a TimeSpan offset, with ProcessingTimeZoneUri carried as a separate string.
      /// </summary>
      TimeSpan? ProcessingTimeZone { get; }
      string ProcessingTimeZoneUri { get; }
      Core.Consumer.Public.WeekDayCollection EligibleWeekdays { get; }
      IP2PHolidayCollection Holidays { get; }
   } // interface IP2PCalendar

   /// <summary>
   /// Enumerates as plain DateTime values, so callers can list holidays without going through
   /// IsHoliday.
   /// </summary>
   [DataRoot("holidays", DefaultType = typeof(P2PHolidayCollection))]
   public interface IP2PHolidayCollection 
      : IEnumerable<DateTime>
   {
      bool IsHoliday(DateTime date);
   } // interface IP2PHolidayCollection

   #endregion
} // namespace Core.Consumer.P2P.Payments
