using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("absolute")]
    public partial class AbsoluteLayout : LayoutBase
    {
    }
}
