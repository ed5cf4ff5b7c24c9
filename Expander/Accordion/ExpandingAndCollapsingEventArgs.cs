using System;
using System.ComponentModel;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.Accordion
{
    /// <summary>
    /// Provides information about the view that has changed in the <see cref="SfAccordion"/>.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ExpandingAndCollapsingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpandingAndCollapsingEventArgs"/> class.
        /// </summary>
        /// <param name="index">Index of the child in the expander collection.</param>
        public ExpandingAndCollapsingEventArgs(int index)
        {
            // Derives from CancelEventArgs, so a handler can set Cancel. The index is stored
            // unchecked and handlers can only read it.
            this.Index = index;
        }

        /// <summary>
        /// Gets or sets the index of the child.
        /// </summary>
        /// <value>The index of the child.</value>
        public int Index { get; internal set; }
    }
}
