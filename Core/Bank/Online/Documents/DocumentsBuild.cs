// Stand-in: the Build(...) of each document component (the Xamarin.Forms element its name says) and the rules they share.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Bank.Online.Documents.Commands;
using Bank.Online.Documents.Gestures;
using Bank.Online.Documents.Pages;
using Bank.Online.Documents.Styles;
using XF = Xamarin.Forms;

namespace Bank.Online.Documents
{
    internal static class DocumentBuilder
    {
        /// <summary>Gives the element the component's id and style sheet, lets the component fill it, then adds bindings and gestures.</summary>
        internal static T Apply<T>(this DocumentComponent component, T element, DocumentContext context, Action<T> fill = null) where T : XF.Element
        {
            element.StyleId = element.AutomationId = component.Id;
            if (element is XF.VisualElement visual) Style(visual, component.Style, context);
            fill?.Invoke(element);
            foreach (var binding in component.Bindings ?? new DataBindingCollection())
            {
                var property = element.GetType().GetField(binding.Target + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null) as XF.BindableProperty;
                if (property == null) continue;
                if (binding.Path != null) element.SetBinding(property, new XF.Binding(binding.Path, stringFormat: binding.Format));
                else element.SetValue(property, binding.Format != null ? String.Format(CultureInfo.CurrentCulture, binding.Format, binding.Value) : binding.Value);
            }
            foreach (var tap in (component.Gestures ?? new GestureCollection()).OfType<TapGesture>())
            {
                var command = new XF.Command(() => Run(tap, context));
                if (element is XF.Button button) button.Command = command;
                else if (element is XF.View view) view.GestureRecognizers.Add(new XF.TapGestureRecognizer { Command = command, NumberOfTapsRequired = tap.TapsRequired ?? 1 });
            }
            return element;
        }

        static void Run(GestureBase gesture, DocumentContext context)
        {
            switch (gesture.Command)
            {
                case CallCommand call: XF.Device.OpenUri(new Uri("tel:" + Text(call.Number, context))); break;
                case WebCommand web: XF.Device.OpenUri(new Uri(Text(web.Url, context))); break;
                case DocumentCommand _: context?.RequestDocument(gesture); break;
            }
        }

        static void Style(XF.VisualElement e, StyleSheet s, DocumentContext context)
        {
            if (s == null) return;
            if (s.Import != null && context?.Styles != null && context.Styles.TryGetValue(s.Import, out var imported)) Style(e, imported, context);
            if (s.IsEnabled.HasValue) e.IsEnabled = s.IsEnabled.Value;
            if (s.IsVisible.HasValue) e.IsVisible = s.IsVisible.Value;
            if (s.Size?.Width != null) e.WidthRequest = (double)s.Size.Width;
            if (s.Size?.Height != null) e.HeightRequest = (double)s.Size.Height;
            if (s.MinimumSize?.Width != null) e.MinimumWidthRequest = (double)s.MinimumSize.Width;
            if (s.MinimumSize?.Height != null) e.MinimumHeightRequest = (double)s.MinimumSize.Height;
            if (s.Opacity.HasValue) e.Opacity = (double)s.Opacity;
            if (s.Background?.Color != null) e.BackgroundColor = ToColor(s.Background.Color);
            if (s.Background?.Image != null && e is XF.Page page) page.BackgroundImageSource = Text(s.Background.Image, context);
            if (s.Border != null && e is XF.Frame frame)
            {
                if (s.Border.Color != null) frame.BorderColor = ToColor(s.Border.Color);
                if (s.Border.Radius.HasValue) frame.CornerRadius = s.Border.Radius.Value;
            }
            if (s.Border != null && e is XF.Button button)
            {
                if (s.Border.Color != null) button.BorderColor = ToColor(s.Border.Color);
                if (s.Border.Width.HasValue) button.BorderWidth = (double)s.Border.Width;
                if (s.Border.Radius.HasValue) button.CornerRadius = s.Border.Radius.Value;
            }
            TextStyle(e, s.Text);
            if (s.Anchor?.X != null) e.AnchorX = (double)s.Anchor.X;
            if (s.Anchor?.Y != null) e.AnchorY = (double)s.Anchor.Y;
            if (s.Rotation?.X != null) e.RotationX = (double)s.Rotation.X;
            if (s.Rotation?.Y != null) e.RotationY = (double)s.Rotation.Y;
            if (s.Rotation?.Z != null) e.Rotation = (double)s.Rotation.Z;
            if (s.Translation?.X != null) e.TranslationX = (double)s.Translation.X;
            if (s.Translation?.Y != null) e.TranslationY = (double)s.Translation.Y;
            if (s.Scale.HasValue) e.Scale = (double)s.Scale;
            if (s.Padding != null && e is XF.Layout layout) layout.Padding = ToThickness(s.Padding);
            if (s.Padding != null && e is XF.Page padded) padded.Padding = ToThickness(s.Padding);
            if (s.IsClippedToBounds.HasValue && e is XF.Layout clipped) clipped.IsClippedToBounds = s.IsClippedToBounds.Value;
            if (e is XF.View v)
            {
                if (s.Margin != null) v.Margin = ToThickness(s.Margin);
                if (s.HorizontalOptions != null) v.HorizontalOptions = new XF.LayoutOptions(s.HorizontalOptions.Alignment ?? XF.LayoutAlignment.Fill, s.HorizontalOptions.Expands ?? false);
                if (s.VerticalOptions != null) v.VerticalOptions = new XF.LayoutOptions(s.VerticalOptions.Alignment ?? XF.LayoutAlignment.Fill, s.VerticalOptions.Expands ?? false);
            }
        }

        /// <summary>Sets the text properties the target has (a label, button, span, cell ...) from a text style.</summary>
        internal static void TextStyle(object target, TextStyles t)
        {
            if (t == null) return;
            void Set(string name, object value) { var p = target.GetType().GetProperty(name); if (p != null && p.CanWrite) p.SetValue(target, value); }
            if (t.TextColor != null) Set("TextColor", ToColor(t.TextColor));
            if (t.HighlightColor != null) Set("BackgroundColor", ToColor(t.HighlightColor));
            if (t.Font != null) Set("FontFamily", t.Font);
            if (t.Size != null)
                Set("FontSize", Double.TryParse(t.Size, NumberStyles.Float, CultureInfo.InvariantCulture, out var size) ? size
                    : XF.Device.GetNamedSize((XF.NamedSize)Enum.Parse(typeof(XF.NamedSize), t.Size, true), target.GetType()));
            if (t.Bold.HasValue || t.Italic.HasValue)
                Set("FontAttributes", (t.Bold == true ? XF.FontAttributes.Bold : XF.FontAttributes.None) | (t.Italic == true ? XF.FontAttributes.Italic : XF.FontAttributes.None));
            if (t.HorizontalAlignment.HasValue) Set("HorizontalTextAlignment", t.HorizontalAlignment.Value);
            if (t.VerticalAlignment.HasValue) Set("VerticalTextAlignment", t.VerticalAlignment.Value);
            if (t.LineBreak.HasValue) Set("LineBreakMode", t.LineBreak.Value);
        }

        /// <summary>A colour by name or hex, else from its red/green/blue (0..1), adjusted by hue, saturation and luminosity.</summary>
        internal static XF.Color ToColor(Color c)
        {
            var color = c.Name != null ? (XF.Color)new XF.ColorTypeConverter().ConvertFromInvariantString(c.Name)
                : XF.Color.FromRgb((double)(c.Red ?? 0), (double)(c.Green ?? 0), (double)(c.Blue ?? 0));
            if (c.Hue.HasValue) color = color.WithHue((double)c.Hue);
            if (c.Saturation.HasValue) color = color.WithSaturation((double)c.Saturation);
            if (c.Luminosity.HasValue) color = color.WithLuminosity((double)c.Luminosity);
            return color;
        }

        static XF.Thickness ToThickness(EdgeOffset o)
        {
            return new XF.Thickness((double)(o.Left ?? o.Default ?? 0), (double)(o.Top ?? o.Default ?? 0), (double)(o.Right ?? o.Default ?? 0), (double)(o.Bottom ?? o.Default ?? 0));
        }

        /// <summary>The catalog entry the name points at, or the fallback text.</summary>
        static String Lookup(DocumentContext context, String catalog, String name, String fallback)
        {
            return catalog != null && name != null && context?.Resources != null && context.Resources.TryGetValue(catalog, out var entries)
                && entries.TryGetValue(name, out var value) ? value : fallback;
        }

        internal static String Text(ResourceReference r, DocumentContext context)
        {
            return r == null ? null : Lookup(context, r.ResourceCatalog, r.ResourceName, r.DefaultValue);
        }

        internal static String Text(FormattedString s, DocumentContext context)
        {
            return s == null ? null : Lookup(context, s.ResourceCatalog, s.ResourceName, s.Text)
                ?? (s.Spans == null ? null : String.Concat(s.Spans.Select(span => Lookup(context, span.ResourceCatalog, span.ResourceName, span.Text))));
        }

        /// <summary>A label shows the string's spans as formatted text, else its text; the string's own text style applies to the label.</summary>
        internal static void Text(XF.Label label, FormattedString s, DocumentContext context)
        {
            if (s == null) return;
            TextStyle(label, s);
            if (s.Spans == null || s.Spans.Count == 0) { label.Text = Text(s, context); return; }
            var formatted = new XF.FormattedString();
            foreach (var span in s.Spans)
            {
                var built = new XF.Span { Text = Lookup(context, span.ResourceCatalog, span.ResourceName, span.Text) };
                TextStyle(built, span);
                formatted.Spans.Add(built);
            }
            label.FormattedText = formatted;
        }

        internal static XF.ImageSource Image(ResourceReference r, DocumentContext context)
        {
            var source = Text(r, context);
            return source == null ? null : (XF.ImageSource)source;
        }

        internal static T Page<T>(this PageBase page, T built, DocumentContext context, Action<T> fill = null) where T : XF.Page
        {
            return page.Apply(built, context, p => { p.Title = Text(page.Title, context); p.IconImageSource = Image(page.Icon, context); fill?.Invoke(p); });
        }
    }
}

namespace Bank.Online.Documents.Views
{
    public partial class ActivityIndicator
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.ActivityIndicator(), context, a => { if (Color != null) a.Color = DocumentBuilder.ToColor(Color); a.IsRunning = IsRunning ?? false; });
        }
    }

    public partial class BoxView
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Apply(new XF.BoxView(), context);
    }

    public partial class Button
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.Button(), context, b =>
            {
                DocumentBuilder.TextStyle(b, Text);
                b.Text = DocumentBuilder.Text(Text, context);
                b.ImageSource = DocumentBuilder.Image(Image, context);
            });
        }
    }

    public partial class Image
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.Image(), context, i => { i.Source = DocumentBuilder.Image(Source, context); if (Aspect.HasValue) i.Aspect = (XF.Aspect)Aspect.Value; });
        }
    }

    public partial class Label
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.Label(), context, l => DocumentBuilder.Text(l, Text, context));
        }
    }

    public partial class ListView
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.ListView(), context, l =>
            {
                l.Header = Header?.Build(context, this);
                l.Footer = Footer?.Build(context, this);
                if (ItemTemplate != null) l.ItemTemplate = new XF.DataTemplate(() => new XF.ViewCell { View = (XF.View)ItemTemplate.Build(context, this) });
                l.ItemsSource = Source;
                l.IsPullToRefreshEnabled = PullToRefresh ?? false;
                if (PullToRefresh == true && Source != null) l.RefreshCommand = new XF.Command(() => { Source.Refresh(); l.IsRefreshing = false; });
                if (ShowSeperator.HasValue) l.SeparatorVisibility = ShowSeperator.Value ? XF.SeparatorVisibility.Default : XF.SeparatorVisibility.None;
                if (SeparatorColor != null) l.SeparatorColor = DocumentBuilder.ToColor(SeparatorColor);
                l.HasUnevenRows = UnevenRows ?? false;
                if (RowHeight.HasValue) l.RowHeight = RowHeight.Value;
            });
        }
    }

    public partial class TableView
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Apply(new XF.TableView(), context);
    }

    public partial class WebView
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            String url = DocumentBuilder.Text(Url, context), html = DocumentBuilder.Text(Html, context);
            return this.Apply(new XF.WebView(), context, w =>
            {
                if (html != null) w.Source = new XF.HtmlWebViewSource { Html = html, BaseUrl = url };
                else if (url != null) w.Source = new XF.UrlWebViewSource { Url = url };
            });
        }
    }
}

namespace Bank.Online.Documents.Layouts
{
    public partial class AbsoluteLayout
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Apply(new XF.AbsoluteLayout(), context);
    }

    public partial class FrameLayout
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Apply(new XF.Frame(), context);
    }

    public partial class RelativeLayout
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Apply(new XF.RelativeLayout(), context);
    }

    public partial class GridLayout
    {
        static XF.GridLength Length(SizeDefinition size)
        {
            var type = size?.Type.HasValue == true ? (XF.GridUnitType)size.Type.Value : size?.Value != null ? XF.GridUnitType.Absolute : XF.GridUnitType.Star;
            return new XF.GridLength((double)(size?.Value ?? 1), type);
        }

        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.Grid(), context, g =>
            {
                foreach (var row in Rows ?? new GridLaneCollection()) g.RowDefinitions.Add(new XF.RowDefinition(Length(row.Size)));
                foreach (var column in Columns ?? new GridLaneCollection()) g.ColumnDefinitions.Add(new XF.ColumnDefinition(Length(column.Size)));
                if (RowSpacing.HasValue) g.RowSpacing = (double)RowSpacing;
                if (ColumnSpacing.HasValue) g.ColumnSpacing = (double)ColumnSpacing;
                foreach (var entry in Children ?? new GridEntryCollection())
                {
                    int column = entry.Column ?? 0, row = entry.Row ?? 0;
                    g.Children.Add((XF.View)entry.Content.Build(context, this), column, column + (entry.ColumnSpan ?? 1), row, row + (entry.RowSpan ?? 1));
                }
            });
        }
    }

    public partial class ScrollLayout
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.ScrollView(), context, s =>
            {
                if (Orientation.HasValue) s.Orientation = (XF.ScrollOrientation)Orientation.Value;
                s.Content = (XF.View)Content?.Build(context, this);
            });
        }
    }

    public partial class StackLayout
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.StackLayout(), context, s =>
            {
                if (Orientation.HasValue) s.Orientation = (XF.StackOrientation)Orientation.Value;
                if (Spacing.HasValue) s.Spacing = (double)Spacing;
                foreach (var child in Children ?? new Views.ViewCollection()) s.Children.Add((XF.View)child.Build(context, this));
            });
        }
    }
}

namespace Bank.Online.Documents.Cells
{
    public partial class EntryCell
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.EntryCell(), context, c =>
            {
                c.Label = DocumentBuilder.Text(Label, context);
                if (LabelStyle?.TextColor != null) c.LabelColor = DocumentBuilder.ToColor(LabelStyle.TextColor);
                c.Text = DocumentBuilder.Text(Text, context);
                c.Placeholder = DocumentBuilder.Text(Placeholder, context);
            });
        }
    }

    public partial class TextCell
    {
        protected T Fill<T>(T cell, DocumentContext context) where T : XF.TextCell
        {
            if (Text?.TextColor != null) cell.TextColor = DocumentBuilder.ToColor(Text.TextColor);
            if (Detail?.TextColor != null) cell.DetailColor = DocumentBuilder.ToColor(Detail.TextColor);
            cell.Text = DocumentBuilder.Text(Text, context);
            cell.Detail = DocumentBuilder.Text(Detail, context);
            return cell;
        }

        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Apply(new XF.TextCell(), context, c => Fill(c, context));
    }

    public partial class ImageCell
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.ImageCell(), context, c => Fill(c, context).ImageSource = Image == null ? null : (XF.ImageSource)Image);
        }
    }

    public partial class SwitchCell
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Apply(new XF.SwitchCell(), context, c => { c.Text = DocumentBuilder.Text(Text, context); c.On = On ?? false; });
        }
    }
}

namespace Bank.Online.Documents.Pages
{
    public partial class ContentPage
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null)
        {
            return this.Page(new XF.ContentPage(), context, p => p.Content = (XF.View)Content?.Build(context, this));
        }
    }

    public partial class CarouselPage
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Page(new XF.CarouselPage(), context);
    }

    public partial class MasterPage
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Page(new XF.MasterDetailPage(), context);
    }

    public partial class NavigationPage
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Page(new XF.NavigationPage(), context);
    }

    public partial class TabbedPage
    {
        public override XF.Element Build(DocumentContext context, DocumentComponent parent = null) => this.Page(new XF.TabbedPage(), context);
    }
}
