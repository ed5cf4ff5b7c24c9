using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("absolute")]
    public class AbsoluteLayout : LayoutBase
    {
    }
}
