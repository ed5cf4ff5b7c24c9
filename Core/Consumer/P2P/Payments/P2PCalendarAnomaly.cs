/*
 * Implements IP2PCalendar for an anomaly result: it derives from Anomaly and is tagged with the
 * "anomaly" root.
 */
using System;
using Core.Anomalies;
using Enterprise.Serialization;
using Core.Consumer.Public;

namespace Core.Consumer.P2P.Payments {
    [ DataRoot ( "anomaly" ) ]
    public class P2PCalendarAnomaly : Anomaly, IP2PCalendar {
        /// <summary>
        /// Every calendar member returns null here, so code that reads an IP2PCalendar must handle
        /// null on each member, not only on the fields P2PCalendar leaves unset.
        /// </summary>
        TimeSpan? IP2PCalendar.CutOffTime { get { return null; } }
        DateTime? IP2PCalendar.NextCutoff { get { return null; } }
        DateTime? IP2PCalendar.MaximumDate { get { return null; } }
        TimeSpan? IP2PCalendar.ProcessingTimeZone { get { return null; } }
        string IP2PCalendar.ProcessingTimeZoneUri { get { return null; } }
        WeekDayCollection IP2PCalendar.EligibleWeekdays { get { return null; } }
        IP2PHolidayCollection IP2PCalendar.Holidays { get { return null; } }
    }
}
