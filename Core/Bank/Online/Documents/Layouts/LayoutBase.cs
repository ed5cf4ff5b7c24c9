using Bank.Online.Documents.Views;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Views.ViewBase" />
    public abstract class LayoutBase : ViewBase
    {
    }
}
