/*
 * Set of AlertOperation values serialized as "allowed_operations", in which duplicates are
 * ignored.
 */
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Core.Common.Public.Alerts
{   
    [DataRoot("allowed_operations")]
    public class AllowedOperationCollection : HashSet<AlertOperation>
    {
    }
}
