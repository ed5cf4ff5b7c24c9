/*
 * Describes a destination region by adding names, requirement flags, currency-fixation support, a
 * default surname format, transfer constraints, an exclusion flag and a receiving limit to the
 * inherited region details. Each value is read and written through the serialization attribute on
 * its property, and the whole object sits under the root name region.
 */
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Bank.Online.Geography;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("region")]
public partial class DestinationRegion : RegionDetail {
  
  public string DisplayName {
    get;
  }
    
  [DataAttribute("english_name", DataSetType.Key)]
  public string EnglishName {
    get;
    set;
  }

  [DataAttribute("local_name", DataSetType.Key)]
  public string LocalName {
    get;
    set;
  }
  
  [DataAttribute("postal_name", DataSetType.Key)]
  public string PostalName {
    get;
    set;
  }
  
  [DataAttribute("requires_subregion", DataSetType.Key)]
  public bool RequiresSubregion {
    get;
    set;
  }
  
  [DataAttribute("requires_place", DataSetType.Key)]
  public bool RequiresPlace {
    get;
    set;
  }
  
  [DataAttribute("allow_currency_fixation", DataSetType.Key)]
  public bool SupportsCurrencyFixation {
    get;
    set;
  }
  
  [DataProperty("name_format", DataSetType.Key, default(DataSetType))]
  public SurnameFormat? DefaultSurnameFormat {
    get;
    set;
  }

  [DataProperty("constraints", DataSetType.Key, default(DataSetType), Order = 99)]
  public MoneyTransferConstraints Constraints {
    get;
    set;
  }
  
  /// <summary>
  /// Nullable, so a value that was never supplied stays distinct from false.
  /// </summary>
  [DataAttribute("excluded", DataSetType.Key)]
  public bool? IsExcluded {
    get;
    set;
  }

  /// <summary>
  /// Nullable, so a missing limit stays distinct from a limit of zero.
  /// </summary>
  [DataAttribute("max_receive_amount", DataSetType.Key)]
  public decimal? ReceiveMaxAmount {
    get;
    set;
  }
}}
