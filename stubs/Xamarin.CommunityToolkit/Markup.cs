// Stand-in for Xamarin.CommunityToolkit.Markup (and the Extensions, UI.Views, Effects namespaces) written for this project: the fluent helpers the code-built pages call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Markup
{
    public static class GridRowsColumns
    {
        public static GridLength Auto => GridLength.Auto;
        public static GridLength Star => GridLength.Star;
        public static GridLength Stars(double value) => new GridLength(value, GridUnitType.Star);

        public static class Rows
        {
            public static RowDefinitionCollection Define(params GridLength[] heights)
            {
                var c = new RowDefinitionCollection();
                foreach (var h in heights) c.Add(new RowDefinition { Height = h });
                return c;
            }
        }

        public static class Columns
        {
            public static ColumnDefinitionCollection Define(params GridLength[] widths)
            {
                var c = new ColumnDefinitionCollection();
                foreach (var w in widths) c.Add(new ColumnDefinition { Width = w });
                return c;
            }
        }
    }

    public static class ElementExtensions
    {
        public static TBindable Bind<TBindable>(this TBindable bindable, BindableProperty targetProperty, string path = ".", BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null, object source = null) where TBindable : BindableObject
        {
            bindable.SetBinding(targetProperty, new Binding(path, mode, converter, converterParameter, stringFormat, source));
            return bindable;
        }

        public static TBindable Invoke<TBindable>(this TBindable bindable, Action<TBindable> action) where TBindable : BindableObject { action?.Invoke(bindable); return bindable; }
        public static TView Margin<TView>(this TView view, Thickness margin) where TView : View { view.Margin = margin; return view; }
        public static TView Margins<TView>(this TView view, double left = 0, double top = 0, double right = 0, double bottom = 0) where TView : View { view.Margin = new Thickness(left, top, right, bottom); return view; }
    }

    public static class GridExtensions
    {
        public static TView Row<TView>(this TView view, int row) where TView : View { Grid.SetRow(view, row); return view; }
        public static TView Row<TView>(this TView view, int row, int span) where TView : View { Grid.SetRow(view, row); Grid.SetRowSpan(view, span); return view; }
        public static TView Column<TView>(this TView view, int column) where TView : View { Grid.SetColumn(view, column); return view; }
        public static TView Column<TView>(this TView view, int column, int span) where TView : View { Grid.SetColumn(view, column); Grid.SetColumnSpan(view, span); return view; }
    }

    public static class ViewInLayoutExtensions
    {
        static TView WithHorizontalOptions<TView>(TView v, LayoutOptions o) where TView : View { v.HorizontalOptions = o; return v; }
        static TView WithVerticalOptions<TView>(TView v, LayoutOptions o) where TView : View { v.VerticalOptions = o; return v; }
        public static TView Start<TView>(this TView view) where TView : View => WithHorizontalOptions(view, LayoutOptions.Start);
        public static TView CenterHorizontal<TView>(this TView view) where TView : View => WithHorizontalOptions(view, LayoutOptions.Center);
        public static TView End<TView>(this TView view) where TView : View => WithHorizontalOptions(view, LayoutOptions.End);
        public static TView FillHorizontal<TView>(this TView view) where TView : View => WithHorizontalOptions(view, LayoutOptions.Fill);
        public static TView Top<TView>(this TView view) where TView : View => WithVerticalOptions(view, LayoutOptions.Start);
        public static TView CenterVertical<TView>(this TView view) where TView : View => WithVerticalOptions(view, LayoutOptions.Center);
        public static TView Bottom<TView>(this TView view) where TView : View => WithVerticalOptions(view, LayoutOptions.End);
        public static TView FillVertical<TView>(this TView view) where TView : View => WithVerticalOptions(view, LayoutOptions.Fill);
        public static TView Center<TView>(this TView view) where TView : View => WithVerticalOptions(WithHorizontalOptions(view, LayoutOptions.Center), LayoutOptions.Center);
        public static TView Fill<TView>(this TView view) where TView : View => WithVerticalOptions(WithHorizontalOptions(view, LayoutOptions.Fill), LayoutOptions.Fill);
        public static TView FillExpand<TView>(this TView view) where TView : View => WithVerticalOptions(WithHorizontalOptions(view, LayoutOptions.FillAndExpand), LayoutOptions.FillAndExpand);
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class VisualElementExtensions
    {
        /// <summary>Toast messages shown so far (the host prints them, tests read them).</summary>
        public static readonly List<string> Toasts = new List<string>();
        public static Task DisplayToastAsync(this VisualElement element, string message, int durationMilliseconds = 3000) { lock (Toasts) Toasts.Add(message); return Task.CompletedTask; }
    }
}

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>A grid whose children take equal cells, filled row by row.</summary>
    public class UniformGrid : Grid { }
}

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    public class MessageOptions
    {
        public string Message { get; set; }
        public double FontSize { get; set; }
        public Color Foreground { get; set; }
    }

    public class ToastOptions
    {
        public MessageOptions MessageOptions { get; set; } = new MessageOptions();
        public Color BackgroundColor { get; set; }
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(3);
    }
}

namespace Xamarin.CommunityToolkit.Effects
{
    public static class IconTintColorEffect
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.CreateAttached("TintColor", typeof(Color), typeof(IconTintColorEffect), default(Color));
        public static Color GetTintColor(BindableObject element) => (Color)element.GetValue(TintColorProperty);
        public static void SetTintColor(BindableObject element, Color value) => element.SetValue(TintColorProperty, value);
    }
}
