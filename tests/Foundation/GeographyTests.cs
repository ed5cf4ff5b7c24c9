using Foundation.Geography;
using Xunit;

namespace FoundationTests
{
    public class GeographyTests
    {
        [Fact]
        public void DistanceBetweenParisAndLondon()
        {
            var paris = new GeographicPoint(48.8566m, 2.3522m);
            var london = new GeographicPoint(51.5074m, -0.1278m);
            var km = paris.DistanceTo(london);
            Assert.Equal(GeographicUnit.Kilometers, km.Unit);
            Assert.InRange(km.Value, 340m, 345m);
            Assert.InRange(paris.DistanceTo(london, GeographicUnit.Miles).Value, 211m, 215m);
            Assert.Equal(0m, paris.DistanceTo(paris).Value);
        }
    }
}
