/*
 * Set of days of the week serialized under the "weekdays" root; adding a day already present
 * leaves the set unchanged, so each day appears at most once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Public
{
    [DataRoot("weekdays")]
    public class WeekDayCollection : HashSet<DayOfWeek>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeekDayCollection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeekDayCollection(IEnumerable<DayOfWeek> values) : base(values)
        {
        }
    }
}
