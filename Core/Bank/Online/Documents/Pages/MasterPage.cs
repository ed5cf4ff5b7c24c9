using Enterprise.Serialization;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("master")]
    public partial class MasterPage : PageBase
    {
    }
}
