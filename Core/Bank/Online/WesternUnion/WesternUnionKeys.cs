// Stand-in: the region/place key of the Western Union contract version that the app's WUHelper.cs was written against; not on the wire.
namespace Bank.Online.WesternUnion
{
    public enum KeyType { Country, StateProvinceCode }

    public partial class DestinationRegion
    {
        public string _key { get => Id; set => Id = value; }
        public KeyType _keyType { get; set; }
    }

    public partial class DestinationPlace
    {
        public string _key { get => Id; set => Id = value; }
    }
}

namespace Bank.Online.WesternUnion
{
    // The older names of the region's places and subregions (the app's WU city and state selections).
    public partial class DestinationRegionResponse
    {
        public DestinationPlaceCollection Cities => Places;
        public DestinationRegionCollection States => Subregions;
    }
}
