/*
 * Shows a web page chosen by binding a URL string, which becomes the view's Source.
 */
using Xamarin.Forms;

namespace RalreLia
{
    public class CustomWebView : WebView
    {
        public CustomWebView()
        {
        }

        /// <summary>
        /// The change callback forwards each new bound string to the Uri setter.
        /// </summary>
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(propertyName: "Uri",
                                    returnType: typeof(string),
                                    declaringType: typeof(CustomWebView),
                                    defaultValue: default(string),
                                    propertyChanged: (bindable, oldValue, newValue) => ((CustomWebView)bindable).Uri = (string)newValue);

        public string Uri
        {
            // Setting this directly loads the page but leaves UriProperty's stored value
            // unchanged.
            set => Source = new UrlWebViewSource { Url = value };
        }
    }
}
