/*
 * Gives one day's status and hours for a location: the weekday, an availability status, optional
 * open and close times, and flags for whether the hours came from an event and whether they were
 * unplanned. It also holds that day's events and a preformatted text, with
 * LocationDayEventCollection supplying the Events list.
 */
using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Collections;
using Enterprise.Data;
using Enterprise.Security;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Org
{
    [DataContract(Name = "LocationHours", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("hours")]
    public class LocationHours
    {
        private Enum<DayOfWeek> dayOfWeek = null;
        private Enum<LocationAvailability> status = null;
        /// <summary>
        /// Nullable, so a day without set times keeps null open and close values rather than
        /// midnight.
        /// </summary>
        private TimeSpan? open = null;
        private TimeSpan? close = null;
        /// <summary>
        /// Plain bools default to false, so both flags read false unless the input sets them.
        /// </summary>
        private bool fromEvent = false;
        private bool isNotPlanned = false;
        private LocationDayEventCollection events = null;
        private string formattedHours = null;

        [DataMember]
        [DataAttribute("day", DataSetType.Input)]
        public Enum<DayOfWeek> DayOfWeek
        {
            get { return dayOfWeek; }
            set { dayOfWeek = value; }
        }

        [DataMember]
        [DataAttribute("status", DataSetType.Input)]
        public Enum<LocationAvailability> Status
        {
            get { return status; }
            set { status = value; }
        }

        [DataMember]
        [DataAttribute("open", DataSetType.Input)]
        public TimeSpan? Open
        {
            get { return open; }
            protected internal set { open = value; }
        }

        [DataMember()]
        [DataAttribute("close", DataSetType.Input)]
        public TimeSpan? Close
        {
            get { return close; }
            protected internal set { close = value; }
        }

        [DataMember()]
        [DataAttribute("from_event", DataSetType.Input)]
        public bool FromEvent
        {
            get { return fromEvent; }
            set { fromEvent = value; }
        }

        /// <summary>
        /// The mapped name is unplanned, not the property name, so input must use unplanned to set
        /// this flag.
        /// </summary>
        [DataMember()]
        [DataAttribute("unplanned", DataSetType.Input)]
        public bool IsNotPlanned
        {
            get { return isNotPlanned; }
            set { isNotPlanned = value; }
        }

        [DataMember()]
        [DataProperty("event", DataSetType.Input, DataSetType.Output)]
        public LocationDayEventCollection Events
        {
            get { return events; }
            set { events = value; }
        }

        [DataMember]
        [DataAttribute("formatted_hours", DataSetType.Input)]
        public string FormattedHours
        {
            get { return formattedHours; }
            // The setter is internal only, narrower than the protected internal setters of Open
            // and Close, so subclasses outside this assembly cannot set it.
            internal set { formattedHours = value; }
        }
    }
}
