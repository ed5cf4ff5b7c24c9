/*
 * Request under the "request" root that identifies a receiver by oid and membership and supplies
 * country, region and place codes plus name parts.
 */
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("request")]
public class ManageReceiverRequest {

  [DataAttribute("oid", DataSetType.Key)]
  public string Oid {
    get;
    set;
  }

  [DataAttribute("membership", DataSetType.Key)]
  public string Membership {
    get;
    set;
  }

  [DataAttribute("country", DataSetType.Key)]
  public string Country {
    get;
    set;
  }
  
  [DataAttribute("region", DataSetType.Key)]
  public string Region {
    get;
    set;
  }
  
  [DataAttribute("place", DataSetType.Key)]
  public string Place {
    get;
    set;
  }
  
  [DataAttribute("given_name", DataSetType.Key)]
  public string GivenName {
    get;
    set;
  }

  /// <summary>
  /// The surname is a nested SurnameCollection rather than a single string, so it is marked
  /// DataProperty while the plain string fields use DataAttribute.
  /// </summary>
  [DataProperty("surname", DataSetType.Key, default(DataSetType))]
  public SurnameCollection Surname {
    get;
    set;
  }
}}
