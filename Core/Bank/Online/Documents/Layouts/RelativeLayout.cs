using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Layouts.LayoutBase" />
    [DataRoot("relative")]
    public partial class RelativeLayout : LayoutBase
    {
    }
}
