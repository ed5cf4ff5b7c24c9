// Stand-in: the collection interfaces of the health profiles.
using System.Collections.Generic;
using Foundation.Serialization;

namespace Foundation.Diagnostics
{
    [DataObject("samples", DefaultType = typeof(HealthProfileSampleCollection))]
    public interface IHealthProfileSampleCollection : IList<IHealthProfileSample> { }

    [DataObject("profiles")]
    public interface IHealthProfileCollection : IList<IHealthProfile> { }
}
