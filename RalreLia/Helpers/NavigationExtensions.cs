/*
 * INavigation extension methods that pop to root, pop one page, or remove a page from the
 * navigation stack.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace RalreLia.Helpers
{
    public static class NavigationExtensions
    {
        /// <summary>
        /// Reads the top page first, so the stack must hold at least one page. Popping to root is
        /// not animated.
        /// </summary>
        public static async Task PopToRootAndDisposeCurrentPage(this INavigation nav)
        {
            var existingPageToDispose = nav.NavigationStack[nav.NavigationStack.Count - 1];
            await nav.PopToRootAsync(false);
        }

        /// <summary>
        /// The top page is read before the pop, which is animated only when animated is true.
        /// </summary>
        public static async Task PopAndDisposeCurrentPage(this INavigation nav, bool animated = false)
        {
            var existingPageToDispose = nav.NavigationStack[nav.NavigationStack.Count - 1];
            await nav.PopAsync(animated);
        }

        public static async Task RemoveAndDisposeCurrentPage(this INavigation nav)
        {
            var existingPageToDispose = nav.NavigationStack[nav.NavigationStack.Count - 1];
            // Removes the page just below the top, index Count - 2, so the top page stays
            // displayed. The stack needs at least two pages for this index to exist.
            nav.RemovePage(nav.NavigationStack[nav.NavigationStack.Count - 2]);
        }
    }
}
