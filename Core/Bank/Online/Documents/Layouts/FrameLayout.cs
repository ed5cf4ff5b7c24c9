using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("frame")]
    public partial class FrameLayout : LayoutBase
    {
    }
}
