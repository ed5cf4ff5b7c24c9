// Stand-in for Xamarin.Forms written for this project: WebView with its sources, history and navigation events.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public enum WebNavigationEvent { Back = 1, Forward, NewPage, Refresh }
    public enum WebNavigationResult { Success = 1, Cancel, Timeout, Failure }

    public class WebNavigationEventArgs : EventArgs
    {
        protected WebNavigationEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url) { NavigationEvent = navigationEvent; Source = source; Url = url; }
        public WebNavigationEvent NavigationEvent { get; }
        public WebViewSource Source { get; }
        public string Url { get; }
    }

    public class WebNavigatingEventArgs : WebNavigationEventArgs
    {
        public WebNavigatingEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url) : base(navigationEvent, source, url) { }
        public bool Cancel { get; set; }
    }

    public class WebNavigatedEventArgs : WebNavigationEventArgs
    {
        public WebNavigatedEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url, WebNavigationResult result) : base(navigationEvent, source, url) { Result = result; }
        public WebNavigationResult Result { get; }
    }

    [TypeConverter(typeof(WebViewSourceTypeConverter))]
    public abstract class WebViewSource : BindableObject
    {
        public static implicit operator WebViewSource(Uri url) => new UrlWebViewSource { Url = url?.AbsoluteUri };
        public static implicit operator WebViewSource(string url) => new UrlWebViewSource { Url = url };
    }

    public class WebViewSourceTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => new UrlWebViewSource { Url = value };
    }

    public class UrlWebViewSource : WebViewSource
    {
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(nameof(Url), typeof(string), typeof(UrlWebViewSource), null);
        public string Url { get => (string)GetValue(UrlProperty); set => SetValue(UrlProperty, value); }
    }

    public class HtmlWebViewSource : WebViewSource
    {
        public static readonly BindableProperty HtmlProperty = BindableProperty.Create(nameof(Html), typeof(string), typeof(HtmlWebViewSource), null);
        public static readonly BindableProperty BaseUrlProperty = BindableProperty.Create(nameof(BaseUrl), typeof(string), typeof(HtmlWebViewSource), null);
        public string Html { get => (string)GetValue(HtmlProperty); set => SetValue(HtmlProperty, value); }
        public string BaseUrl { get => (string)GetValue(BaseUrlProperty); set => SetValue(BaseUrlProperty, value); }
    }

    public class WebView : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(WebViewSource), typeof(WebView), null,
            propertyChanged: (b, o, n) => { if (n != null) ((WebView)b).Load((WebViewSource)n, WebNavigationEvent.NewPage); });
        readonly List<WebViewSource> history = new List<WebViewSource>();
        int position = -1;

        public event EventHandler<WebNavigatingEventArgs> Navigating;
        public event EventHandler<WebNavigatedEventArgs> Navigated;
        public WebViewSource Source { get => (WebViewSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public bool CanGoBack => position > 0;
        public bool CanGoForward => position < history.Count - 1;

        static string UrlOf(WebViewSource s) => s is UrlWebViewSource u ? u.Url : (s as HtmlWebViewSource)?.BaseUrl;

        bool Load(WebViewSource source, WebNavigationEvent kind)
        {
            var url = UrlOf(source);
            var args = new WebNavigatingEventArgs(kind, source, url);
            Navigating?.Invoke(this, args);
            if (args.Cancel) { Navigated?.Invoke(this, new WebNavigatedEventArgs(kind, source, url, WebNavigationResult.Cancel)); return false; }
            if (kind == WebNavigationEvent.NewPage) { history.RemoveRange(position + 1, history.Count - position - 1); history.Add(source); position = history.Count - 1; }
            Navigated?.Invoke(this, new WebNavigatedEventArgs(kind, source, url, WebNavigationResult.Success));
            return true;
        }

        /// <summary>What following a link in the page does: raises Navigating and, unless cancelled, loads it.</summary>
        public bool SendNavigating(string url) => Load(new UrlWebViewSource { Url = url }, WebNavigationEvent.NewPage);

        public void GoBack() { if (CanGoBack && Load(history[position - 1], WebNavigationEvent.Back)) position--; }
        public void GoForward() { if (CanGoForward && Load(history[position + 1], WebNavigationEvent.Forward)) position++; }
        public void Reload() { if (position >= 0) Load(history[position], WebNavigationEvent.Refresh); }
        public void Eval(string script) { }
        public Task<string> EvaluateJavaScriptAsync(string script) => Task.FromResult<string>(null);
    }
}
