/*
 * Holds LocationService entries as a named serializable list and adds an internal shortcut for
 * appending an entry built from its two string values.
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
    [CollectionDataContract(Name = "LocationServiceCollection", Namespace = "http://schemas.sytador.com/bank/online/org")]
    [DataRoot("services")]
    public class LocationServiceCollection
        : List<LocationService>
    {
        /// <summary>
        /// Only Uri and Name are set on the new entry; the values are not checked, so null strings
        /// or repeated pairs are stored as given.
        /// </summary>
        internal void Add(string uri, string name)
        {
            this.Add(new LocationService { Uri = uri, Name = name });
        }
    }
}
