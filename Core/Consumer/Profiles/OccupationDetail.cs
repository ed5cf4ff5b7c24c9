/*
 * Describes one occupation entry with its classification, job title, employer and an optional date
 * range, with every property a plain get and set over its own field.
 */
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
      get => this.occupation;
      set => this.occupation = value;
    }

    [DataProperty("classification")]
    public string Classification
    {
      get => this.classification;
      set => this.classification = value;
    }

    [DataProperty("title")]
    public string Title
    {
      get => this.title;
      set => this.title = value;
    }

    [DataProperty("employer")]
    public string Employer
    {
      get => this.employer;
      set => this.employer = value;
    }

    /// <summary>
    /// From and Thru are independent nullable DateTime values: either may be null, and nothing here
    /// compares them or requires From to come before Thru.
    /// </summary>
    [DataProperty("from")]
    public DateTime? From
    {
      get => this.from;
      set => this.from = value;
    }

    [DataProperty("thru")]
    public DateTime? Thru
    {
      get => this.thru;
      set => this.thru = value;
    }
  }
}
