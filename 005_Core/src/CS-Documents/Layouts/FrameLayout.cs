using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("frame")]
    public class FrameLayout : LayoutBase
    {
    }
}
