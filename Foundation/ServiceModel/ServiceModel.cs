// Stand-in: the client-profile interfaces the client classes implement (each names its class as the default to build), the service client's event interface, an anomaly's resource and the item members of an anomaly collection.
using System;
using System.Collections;
using System.Collections.Generic;
using Foundation.Serialization;

namespace Foundation.ServiceModel
{
    public interface IServiceClientEvents { }

    // The resource (id and name) an anomaly stands in for, as the anomaly classes of the health and system profiles read it.
    public partial class Anomaly
    {
        [DataProperty("resource")]
        public AnomalyResource Resource { get; set; }
    }

    [DataObject("resource")]
    public class AnomalyResource
    {
        [DataProperty("id")] public string Id { get; set; }
        [DataProperty("name")] public string Name { get; set; }
    }

    // An anomaly stands in for a collection of data and holds none (its Add does nothing, its Count stays 0).
    public partial class AnomalyCollection<T>
    {
        public T this[int index] { get => throw new ArgumentOutOfRangeException(nameof(index)); set => throw new ArgumentOutOfRangeException(nameof(index)); }
        object IList.this[int index] { get => this[index]; set => this[index] = (T)value; }
        public int IndexOf(T item) => -1;
        public bool Contains(T item) => false;
        public bool Remove(T item) => false;
        int IList.Add(object value) => -1;
        bool IList.Contains(object value) => false;
        int IList.IndexOf(object value) => -1;
        public IEnumerator<T> GetEnumerator() { yield break; }
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}

namespace Foundation.ServiceModel.Clients
{
    [DataObject(DefaultType = typeof(ClientProperties))] public interface IClientProperties { }
    [DataObject(DefaultType = typeof(ClientSettings))] public interface IClientSettings : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientComponentArea))] public interface IClientComponentArea : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientComponentSize))] public interface IClientComponentSize : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientComponentVersion))] public interface IClientComponentVersion : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientHardwareInformation))] public interface IClientHardwareInformation : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientLocationInformation))] public interface IClientLocationInformation : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientNetworkInformation))] public interface IClientNetworkInformation : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientProcessors))] public interface IClientProcessors : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientScreen))] public interface IClientScreen : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientSoftwareInformation))] public interface IClientSoftwareInformation : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientTimeInformation))] public interface IClientTimeInformation : IClientProperties { }
    [DataObject(DefaultType = typeof(ClientBiometricConfiguration))] public interface IClientBiometricConfiguration { }
    [DataObject(DefaultType = typeof(ClientCultureCollection))] public interface IClientCultureCollection : IList<string> { }
    [DataObject(DefaultType = typeof(ClientScreenCollection))] public interface IClientScreenCollection : IList<IClientScreen> { }
}
