/*
 * Holds an optional amount range, where null means no limit on that side.
 */
using Enterprise.Serialization;


namespace Bank.Online.WesternUnion {
[DataRootAttribute("constraints")]
public class MoneyTransferConstraints {
  
  [DataAttribute("minimum_amount", DataSetType.Key)]
  public decimal? MinimumAmount {
    get;
    set;
  }
  
  [DataAttribute("maximum_amount", DataSetType.Key)]
  public decimal? MaximumAmount {
    get;
    set;
  }
  
  /// <summary>
  /// Narrows this range by another: a higher minimum or a lower maximum replaces the current one,
  /// and nulls in the argument change nothing. For example, 10 to 5000 applied with 50 to null
  /// becomes 50 to 5000. The argument must not be null, since its properties are read directly.
  /// </summary>
  public void Apply(MoneyTransferConstraints constraints) {
    var minimumAmount = constraints.MinimumAmount;
    
    if (minimumAmount.HasValue && (!MinimumAmount.HasValue || minimumAmount > MinimumAmount)) {
      MinimumAmount = minimumAmount;
    }
    
    var maximumAmount = constraints.MaximumAmount;
    if (maximumAmount.HasValue && (!MaximumAmount.HasValue || maximumAmount < MaximumAmount)) {
      MaximumAmount = maximumAmount;
    }
  }  
}}
