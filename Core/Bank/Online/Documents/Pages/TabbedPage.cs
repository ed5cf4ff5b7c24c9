using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("tabbed")]
    public partial class TabbedPage : PageBase
    {
    }
}
