/*
 * Describes one currency for serialization under the "currency" root: its code and name, decimal
 * scale, rounding rule, display format strings, singular and plural unit names, and the allowed
 * amount range. The static Default property builds a filled-in US dollar instance. Every other
 * value comes from whoever sets the properties.
 */
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("currency")]
public class CurrencyDetail {
  
  /// <summary>
  /// Builds a new instance on each read, so a caller that changes the returned object does not
  /// alter what later callers get.
  /// </summary>
  public static CurrencyDetail Default {
    get {
      
      return new CurrencyDetail() {
        Code = "USD",
        Name = "US Dollar",
        RoundingStyle = CurrencyRounding.Normal,
        RoundingDenomination = .01m,
        UnitScale = 2,
        IsFixedRate = true,
        Format = "{0:n2} {1}",
        PrefixFormat = "{1} {0:n2}",
        SuffixFormat = "{0:n2} {1}",
        MajorUnit = "U.S. Dollar",
        MajorUnitPlural = "U.S. Dollars",
        MinorUnit = "Cent",
        MinorUnitPlural = "Cents",
        MinimumAmount = 1,
        MaximumAmount = 250000
      };
    }
  }
  
  [DataAttribute("code", DataSetType.Key)]
  public string Code {
    get;
    set;
  }
  
  [DataAttribute("name", DataSetType.Key)]
  public string Name {
    get;
    set;
  }  
  
  [DataAttribute("scale", DataSetType.Key)]
  public int UnitScale {
    get;
    set;
  }
  
  [DataAttribute("is_fixed_rate", DataSetType.Key)]
  public bool? IsFixedRate {
    get;
    set;
  }
  
  [DataAttribute("format", DataSetType.Key)]
  public string Format {
    get;
    set;
  }
  
  [DataAttribute("prefix_format", DataSetType.Key)]
  public string PrefixFormat {
    get;
    set;
  }
  
  [DataAttribute("suffix_format", DataSetType.Key)]
  public string SuffixFormat {
    get;
    set;
  }
  
  [DataAttribute("major_unit", DataSetType.Key)]
  public string MajorUnit {
    get;
    set;
  }
  
  [DataAttribute("minor_unit", DataSetType.Key)]
  public string MinorUnit {
    get;
    set;
  }
  
  [DataAttribute("major_unit_plural", DataSetType.Key)]
  public string MajorUnitPlural {
    get;
    set;
  }
  
  [DataAttribute("minor_unit_plural", DataSetType.Key)]
  public string MinorUnitPlural {
    get;
    set;
  }
  
  [DataAttribute("minimum_amount", DataSetType.Key)]
  public decimal MinimumAmount {
    get;
    set;
  }
  
  [DataAttribute("maximum_amount", DataSetType.Key)]
  public decimal MaximumAmount {
    get;
    set;
  }
  
  [DataProperty("rounding_style", DataSetType.Key, default(DataSetType))]
  public CurrencyRounding RoundingStyle {
    get;
    set;
  }
  
  [DataAttribute("rounding_denomination", DataSetType.Key)]
  public decimal? RoundingDenomination {
    get;
    set;
  }
}}
