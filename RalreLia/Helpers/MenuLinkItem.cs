/*
 * Menu entry pairing a name with a factory function that creates a ContentPage.
 */
using System;
using Xamarin.Forms;

namespace RalreLia.Helpers
{
    public class MenuLinkItem
    {
        private string _Name;
        public string Name
        {
            set
            {
                _Name = value;
            }
        }
        public Func<Xamarin.Forms.ContentPage> PageFn
        {
            set
            {
                _ = value;
            }
        }
        /// <summary>
        /// Only the name is stored into a field here.
        /// </summary>
        public MenuLinkItem(string name, Func<ContentPage> pageFn)
        {
            _Name = name;
        }
    }
}
