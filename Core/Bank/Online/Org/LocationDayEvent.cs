/*
 * Describes one event within a location's day: an optional start time and duration, a reason
 * object, an unexpected flag and free text. LocationDayEventCollection groups such events as a
 * plain list under a day_events root. Each member is declared both as a WCF data member and for
 * the Enterprise Input mapping.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Org
{
    [DataContract(Name = "LocationDayEvent", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("day_event")]
    public class LocationDayEvent
    {
        /// <summary>
        /// Start, Duration and Unexpected are nullable, so an absent value stays null instead of
        /// becoming a zero time span or false.
        /// </summary>
        private TimeSpan? start = null;
        private TimeSpan? duration = null;
        private LocationDayEventReason reason = null;
        private bool? unexpected = null;
        private string description = null;

        [DataMember]
        [DataAttribute("start", DataSetType.Input)]
        public TimeSpan? Start
        {
            get { return start; }
            // Protected internal, so only this assembly or a subclass can set the start; other
            // callers can only read it.
            protected internal set { start = value; }
        }

        [DataMember]
        [DataAttribute("duration", DataSetType.Input)]
        public TimeSpan? Duration
        {
            get { return duration; }
            protected internal set { duration = value; }
        }

        [DataMember]
        [DataAttribute("reason", DataSetType.Input)]
        public LocationDayEventReason Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        [DataMember]
        [DataAttribute("unexpected", DataSetType.Input)]
        public bool? Unexpected
        {
            get { return unexpected; }
            protected internal set { unexpected = value; }
        }

        [DataMember]
        [DataText()]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }

    [CollectionDataContract(Name = "LocationDayEventCollection", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("day_events")]
    public class LocationDayEventCollection : List<LocationDayEvent> { }
}
