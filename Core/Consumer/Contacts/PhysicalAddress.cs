/*
 * Declares a physical address as a formatted display string plus geographic coordinates, under the
 * "physical_address" data root with no default type.
 */
namespace Core.Consumer.Contacts
{
   using Enterprise.Geography;
   using Enterprise.Serialization;
   
   [DataRoot("physical_address")]
   public interface IPhysicalAddress
   {
      string FormattedAddress { get; }
      GeographicPoint Coordinates { get; }
   }
} // namespace Core.Consumer.Contacts
