using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("navigation")]
    public class NavigationPage : PageBase
    {
    }
}
