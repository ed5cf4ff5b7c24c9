using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("carousel")]
    public class CarouselPage : PageBase
    {
    }
}
