/*
 * Carries two optional flags, Identification and Occupations, as nullable booleans stored without
 * logic.
 */
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("options")]
  public class UserProfileOptions
  {
    /// <summary>
    /// Each flag has three states, so an unset null stays distinct from an explicit false.
    /// </summary>
    private bool? identification;
    private bool? occupations;

    [DataProperty("identification")]
    public bool? Identification
    {
      get => this.identification;
      set => this.identification = value;
    }

    [DataProperty("occupations")]
    public bool? Occupations
    {
      get => this.occupations;
      set => this.occupations = value;
    }
  }
}
