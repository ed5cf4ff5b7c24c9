/*
 * Holds a calendar description for P2P payments: a cutoff time, the next cutoff, a latest date,
 * the processing time zone as an offset and as a URI string, eligible weekdays and holidays. Each
 * value sits in a private field. A public setter writes the field, but its getter is private, so
 * only the class itself reads through these properties. Readers that hold the object as
 * IP2PCalendar get the same fields back through the explicit read-only members at the bottom.
 * Every value is nullable or a reference type, so any one may stay unset.
 */
using System;
using Enterprise.Serialization;
using Core.Consumer.Public;

namespace Core.Consumer.P2P.Payments {
    [ DataRoot ]
    public class P2PCalendar : IP2PCalendar {
        private TimeSpan? cutoff;

        [ DataProperty( "cutoff_time", DataSetType.Update, DataSetType.None ) ]
        public TimeSpan? CutOffTime { private get { return cutoff; } set { cutoff = value; } }
        private DateTime? nextCutoff;

        [ DataProperty( "next_cutoff", DataSetType.Update, DataSetType.None ) ]
        public DateTime? NextCutoff { private get { return nextCutoff; } set { nextCutoff = value; } }
        private DateTime? maximumDate;

        /// <summary>
        /// Only this property passes a Format of "date" to its attribute; NextCutoff, the other
        /// DateTime member, does not.
        /// </summary>
        [ DataProperty( "maximum_date", DataSetType.Update, DataSetType.None, Format = "date" ) ]
        public DateTime? MaximumDate { private get { return maximumDate; } set { maximumDate = value; } }
        private TimeSpan? processingTimeZone;

        [ DataProperty( "processing_time_zone", DataSetType.Update, DataSetType.None ) ]
        public TimeSpan? ProcessingTimeZone { private get { return processingTimeZone; } set { processingTimeZone = value; } }
        private string processingTimeZoneUri;

        [ DataProperty( "processing_time_zone_uri", DataSetType.Update, DataSetType.None ) ]
        public string ProcessingTimeZoneUri { private get { return processingTimeZoneUri; } set { processingTimeZoneUri = value; } }
        private WeekDayCollection eligibleWeekdays;

        [ DataProperty( "eligible_weekdays", DataSetType.Update, DataSetType.None ) ]
        public WeekDayCollection EligibleWeekdays { private get { return eligibleWeekdays; } set { eligibleWeekdays = value; } }
        private IP2PHolidayCollection holidays;

        [ DataProperty( "holidays", DataSetType.Update, DataSetType.None ) ]
        public IP2PHolidayCollection Holidays { private get { return holidays; } set { holidays = value; } }
        /// <summary>
        /// Each explicit member returns its backing field directly, so it sees whatever the public
        /// setter last stored, null included.
        /// </summary>
        TimeSpan? IP2PCalendar.CutOffTime { get { return cutoff; } }
        DateTime? IP2PCalendar.NextCutoff { get { return nextCutoff; } }
        DateTime? IP2PCalendar.MaximumDate { get { return maximumDate; } }
        TimeSpan? IP2PCalendar.ProcessingTimeZone { get { return processingTimeZone; } }
        string IP2PCalendar.ProcessingTimeZoneUri { get { return processingTimeZoneUri; } }
        WeekDayCollection IP2PCalendar.EligibleWeekdays { get { return eligibleWeekdays; } }
        IP2PHolidayCollection IP2PCalendar.Holidays { get { return holidays; } }
    }
}
