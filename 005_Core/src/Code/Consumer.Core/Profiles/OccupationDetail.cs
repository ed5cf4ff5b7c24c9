using System;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("occupation")]
  public class OccupationDetail
  {
    private string occupation;
    private string classification;
    private string title;
    private string employer;
    private DateTime? from;
    private DateTime? thru;

    [DataProperty("occupation")]
    public string Occupation
    {
      set => this.occupation = value;
    }

    [DataProperty("classification")]
    public string Classification
    {
      set => this.classification = value;
    }

    [DataProperty("title")]
    public string Title
    {
      set => this.title = value;
    }

    [DataProperty("employer")]
    public string Employer
    {
      set => this.employer = value;
    }

    [DataProperty("from")]
    public DateTime? From
    {
      set => this.from = value;
    }

    [DataProperty("thru")]
    public DateTime? Thru
    {
      set => this.thru = value;
    }
  }
}
