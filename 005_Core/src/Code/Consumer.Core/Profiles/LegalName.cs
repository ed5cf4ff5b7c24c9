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
      set => this.display = value;
    }

    [DataList("given")]
    public NameCollection Given
    {
      set => this.given = value;
    }

    [DataList("surname")]
    public NameCollection Surname
    {
      set => this.surname = value;
    }
  }
}
