/*
 * Wraps a list of LocationHours items as its own collection type, so it serializes under its own
 * data contract name and namespace rather than as a bare generic list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Org
{
    [CollectionDataContract(Name = "LocationHoursCollection", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("hours")]
    public class LocationHoursCollection
        : List<LocationHours>
    {
 
    }
 }
