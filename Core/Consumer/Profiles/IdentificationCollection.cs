/*
 * A typed list of Identification entries, tagged with the serialization root name
 * "identification"; its constructors forward to List's.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("identification")]
  public class IdentificationCollection : List<Identification>
  {
    #region Constructors
    public IdentificationCollection()
    {
    }

    public IdentificationCollection(int capacity) : base(capacity)
    {
    }

    /// <summary>
    /// Copies the given items into a new list, so later changes to the source are not seen here.
    /// </summary>
    public IdentificationCollection(IEnumerable<Identification> collection) : base(collection)
    {
    }
    #endregion
  }
}
