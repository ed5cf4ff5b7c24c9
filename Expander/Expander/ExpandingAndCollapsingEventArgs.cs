using System.ComponentModel;

using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.Expander
{
    /// <summary>
	/// Provides information about the view that has changed in the <see cref="SfExpander"/>.
	/// </summary>
	[Preserve(AllMembers = true)]
    public class ExpandingAndCollapsingEventArgs : CancelEventArgs
    {
    }
}
