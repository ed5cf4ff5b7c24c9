/*
 * Maps a page's single view to the "content" key within the "content" data root.
 */
using Enterprise.Serialization;

using Bank.Online.Documents.Views;

namespace Bank.Online.Documents.Pages
{
    [DataRoot("content")]
    public partial class ContentPage : PageBase
    {
        [DataProperty("content", DataSetType.Write, DataSetType.None)] public ViewBase Content { get; set; }
    }
}
