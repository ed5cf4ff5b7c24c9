/*
 * Toolbar item whose command leaves the current page through the navigation service. The
 * constructor used picks the command: text-and-flag runs DoneCommand, bool-only runs
 * FlushAllCommand with empty text. Both run their navigation on the UI thread.
 */
using Prism.Navigation;
using RalreLia.Resources;
using Xamarin.Forms;

namespace RalreLia
{
    public class ExitNavigationToolbarItem : ToolbarItem
    {
        public ExitNavigationToolbarItem(Page page, string text = "", bool bKillNavStack = false)
        {
            this.Text = text;
            this.Command = new Command(() => DoneCommand(page,bKillNavStack));
        }

        public ExitNavigationToolbarItem(Page page, bool bFlushAll)
        {
            this.Text = "";
            this.Command = new Command(() => FlushAllCommand(page, bFlushAll));
        }

        public void FlushAllCommand(Page page, bool bFlushAll)
        {
            Device.BeginInvokeOnMainThread(() => 
            {
                // The return-to-root call gets true only when the flow was entered from
                // Registration, and false for any other source.
                if (LocationsSingleton.Instance.NavigationSource == LocationsSingleton.EntryPoint.Registration)
                {
                    NavigationService.GoBackToRootAsync(true);
                }
                else
                {
                    NavigationService.GoBackToRootAsync(false);
                }
            });
        }

        public void DoneCommand(Page page, bool bKillNavStack = false)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // With the flag set it navigates to MainMenuPage instead of popping; the default
                // false goes back one page.
                if (bKillNavStack)
                {
                    NavigationService.NavigateAsync("MainMenuPage", null, true, false);
                }
                else
                {
                    NavigationService.GoBackAsync();
                }
            });
        }

    }
}
