/*
 * A toolbar item that re-raises its own Clicked event as BlockingClicked, posting the handler call
 * to the main thread through Device.BeginInvokeOnMainThread instead of calling handlers directly.
 */
using System;

using Xamarin.Forms;

namespace RalreLia.CustomRenderers
{
    public class AppToolbarItem : ToolbarItem
    {
        /// <summary>
        /// Backing delegate for BlockingClicked; the posted lambdas read this field when they run,
        /// not at the moment of the click.
        /// </summary>
        EventHandler<EventArgs> blockingClicked;

        public AppToolbarItem()
        {
            this.Clicked += AppToolbarItem_Clicked;
        }

        public event EventHandler<EventArgs> BlockingClicked
        {
            add { blockingClicked += value; }
            remove { blockingClicked -= value; }
        }

        void AppToolbarItem_Clicked(object sender, EventArgs e)
        {
            if (blockingClicked != null)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    blockingClicked(sender, e);
                });
            }

            else
            {
                // With no handler attached, the null-conditional call makes the posted action do
                // nothing.
                Device.BeginInvokeOnMainThread(() =>
                {
                    blockingClicked?.Invoke(sender, e);
                });
            }
        }
    }
}
