/*
 * Holds a legal name as one display string plus separate collections of given names and surnames,
 * with no logic keeping Display in step with the collections.
 */
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("legal_name")]
  public class LegalName
  {
    private string display;
    private NameCollection given;
    private NameCollection surname;

    [DataProperty("display")]
    public string Display
    {
      get => this.display;
      set => this.display = value;
    }

    /// <summary>
    /// The two collections are marked with DataList rather than DataProperty, and both stay null
    /// until they are assigned.
    /// </summary>
    [DataList("given")]
    public NameCollection Given
    {
      get => this.given;
      set => this.given = value;
    }

    [DataList("surname")]
    public NameCollection Surname
    {
      get => this.surname;
      set => this.surname = value;
    }
  }
}
