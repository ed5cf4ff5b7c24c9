using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("master")]
    public class MasterPage : PageBase
    {
    }
}
