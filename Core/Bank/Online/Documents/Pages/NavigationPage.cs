using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("navigation")]
    public partial class NavigationPage : PageBase
    {
    }
}
