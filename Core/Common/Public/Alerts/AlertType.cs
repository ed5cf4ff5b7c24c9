/*
 * Describes an alert type: its Uri and display text, optional primary email and phone policies,
 * and the operations allowed on it; the subscription interfaces reference it as Type.
 */
namespace Core.Common.Public.Alerts
{
   using Enterprise.Serialization;

   [DataRoot("alert_type", DefaultType = typeof(AlertTypeDefinition))]
   public interface IAlertTypeDefinition
   {
      string Uri                       { get; }
      string Name                      { get; }
      string Summary                   { get; }
      /// <summary>
      /// Nullable, so null marks a type with no primary email policy, distinct from every
      /// AlertPrimaryPolicy value.
      /// </summary>
      AlertPrimaryPolicy? PrimaryEmailPolicy { get; }
      AlertPrimaryPolicy? PrimaryPhonePolicy { get; }
      AllowedOperationCollection AllowedOperations { get; }
   }
}
