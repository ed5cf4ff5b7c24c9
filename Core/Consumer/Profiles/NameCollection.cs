/*
 * A list of name strings, tagged with the serialization root name "names"; its constructors
 * forward to List's.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("names")]
  public class NameCollection : List<string>
  {
    #region Constructors
    public NameCollection()
    {
    }

    /// <summary>
    /// Capacity only presizes storage; the list still starts empty.
    /// </summary>
    public NameCollection(int capacity) : base(capacity)
    {
    }

    public NameCollection(IEnumerable<string> collection) : base(collection)
    {
    }
    #endregion
  }
}
