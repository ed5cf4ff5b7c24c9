/*
 * A typed list of OccupationDetail entries, tagged with the serialization root name "occupations";
 * its constructors forward to List's.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("occupations")]
  public class OccupationCollection : List<OccupationDetail>
  {
    #region Constructors
    public OccupationCollection()
    {
    }

    public OccupationCollection(int capacity) : base(capacity)
    {
    }

    /// <summary>
    /// Copies the given items at construction; the source list is not kept.
    /// </summary>
    public OccupationCollection(IEnumerable<OccupationDetail> collection) : base(collection)
    {
    }
    #endregion
  }
}
