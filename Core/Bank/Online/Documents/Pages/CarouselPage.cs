using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("carousel")]
    public partial class CarouselPage : PageBase
    {
    }
}
