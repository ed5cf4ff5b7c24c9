/*
 * A List of AlertCondition tagged with the root name "conditions". Its constructors only forward
 * to List, so a negative capacity or a null source sequence throws just as List does.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot("conditions")]
    public class AlertConditionCollection : List<AlertCondition>
    {
        public AlertConditionCollection()
        {
        }

        public AlertConditionCollection(int capacity) : base(capacity)
        {
        }

        public AlertConditionCollection(IEnumerable<AlertCondition> collection) : base(collection)
        {
        }
    }
}
