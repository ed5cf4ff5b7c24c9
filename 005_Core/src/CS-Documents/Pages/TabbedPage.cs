using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("tabbed")]
    public class TabbedPage : PageBase
    {
    }
}
