// Stand-in for Xamarin.Forms written for this project: the controls (label, button, entry, editor, image, switch, pickers, web view, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue) { OldTextValue = oldTextValue; NewTextValue = newTextValue; }
        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class ToggledEventArgs : EventArgs { public ToggledEventArgs(bool value) { Value = value; } public bool Value { get; } }
    public class CheckedChangedEventArgs : EventArgs { public CheckedChangedEventArgs(bool value) { Value = value; } public bool Value { get; } }

    public class DateChangedEventArgs : EventArgs
    {
        public DateChangedEventArgs(DateTime oldDate, DateTime newDate) { OldDate = oldDate; NewDate = newDate; }
        public DateTime OldDate { get; }
        public DateTime NewDate { get; }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(double oldValue, double newValue) { OldValue = oldValue; NewValue = newValue; }
        public double OldValue { get; }
        public double NewValue { get; }
    }

    // Evaluates a binding against one object (display bindings of pickers and lists).
    sealed class BindingEvaluator : BindableObject
    {
        static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(object), typeof(BindingEvaluator), null);
        public static object Evaluate(BindingBase binding, object item)
        {
            if (binding == null) return item;
            var e = new BindingEvaluator { BindingContext = item };
            e.SetBinding(ValueProperty, binding);
            return e.GetValue(ValueProperty);
        }
    }

    [ContentProperty("Text")]
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Label), null);
        public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create(nameof(FormattedText), typeof(FormattedString), typeof(Label), null,
            propertyChanged: (b, o, n) =>
            {
                var l = (Label)b;
                if (o is FormattedString fo) fo.Parent = null;
                if (n is FormattedString fn) fn.Parent = l;
            });
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Label), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Label), 14d);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(Label), null);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(Label), FontAttributes.None);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(Label), LineBreakMode.WordWrap);
        public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create(nameof(MaxLines), typeof(int), typeof(Label), -1);
        public static readonly BindableProperty TextDecorationsProperty = BindableProperty.Create(nameof(TextDecorations), typeof(TextDecorations), typeof(Label), TextDecorations.None);
        public static readonly BindableProperty TextTypeProperty = BindableProperty.Create(nameof(TextType), typeof(TextType), typeof(Label), TextType.Text);
        public static readonly BindableProperty LineHeightProperty = BindableProperty.Create(nameof(LineHeight), typeof(double), typeof(Label), -1d);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Label), default(Thickness));

        public Label() { }
        /// <summary>A label for <paramref name="owner"/> with a style, further styles applied in order, and style classes.</summary>
        public Label(Element owner, Style style = null, IEnumerable<string> classIds = null, IEnumerable<Style> styles = null)
        {
            if (style != null) Style = style;
            if (styles != null) foreach (var s in styles) s.Apply(this);
            if (classIds != null) StyleClass = classIds.ToList();
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public FormattedString FormattedText { get => (FormattedString)GetValue(FormattedTextProperty); set => SetValue(FormattedTextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))] public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
        [Obsolete] public TextAlignment XAlign { get => HorizontalTextAlignment; set => HorizontalTextAlignment = value; }
        [Obsolete] public TextAlignment YAlign { get => VerticalTextAlignment; set => VerticalTextAlignment = value; }
        public LineBreakMode LineBreakMode { get => (LineBreakMode)GetValue(LineBreakModeProperty); set => SetValue(LineBreakModeProperty, value); }
        public int MaxLines { get => (int)GetValue(MaxLinesProperty); set => SetValue(MaxLinesProperty, value); }
        public TextDecorations TextDecorations { get => (TextDecorations)GetValue(TextDecorationsProperty); set => SetValue(TextDecorationsProperty, value); }
        public TextType TextType { get => (TextType)GetValue(TextTypeProperty); set => SetValue(TextTypeProperty, value); }
        public double LineHeight { get => (double)GetValue(LineHeightProperty); set => SetValue(LineHeightProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public Font Font { get => Font.SystemFontOfSize(FontSize, FontAttributes); set { FontSize = value.FontSize > 0 ? value.FontSize : FontSize; FontAttributes = value.FontAttributes; } }

        /// <summary>The text a user reads: the formatted text's spans, or Text.</summary>
        public string DisplayText => FormattedText != null && FormattedText.Spans.Count > 0 ? FormattedText.ToString() : Text;

        protected override void OnBindingContextChanged()
        {
            if (FormattedText != null) SetInheritedBindingContext(FormattedText, BindingContext);
            base.OnBindingContextChanged();
        }
    }

    [ContentProperty("Spans")]
    public class FormattedString : Element
    {
        public FormattedString() { Spans = new ElementCollection<Span>(this); Spans.CollectionChanged += (s, e) => OnPropertyChanged(nameof(Spans)); }
        public ObservableCollection<Span> Spans { get; }
        public static implicit operator FormattedString(string text) => new FormattedString { Spans = { new Span { Text = text } } };
        public static explicit operator string(FormattedString formatted) => formatted?.ToString();
        public override string ToString() => string.Concat(Spans.Select(s => s.Text));
    }

    public class GestureElement : Element
    {
        public GestureElement() { GestureRecognizers = new ElementCollection<GestureRecognizer>(this); }
        public ObservableCollection<GestureRecognizer> GestureRecognizers { get; }
    }

    [ContentProperty("Text")]
    public class Span : GestureElement
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Span), "");
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Span), Color.Default);
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(Span), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Span), -1d);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(Span), null);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(Span), FontAttributes.None);
        public static readonly BindableProperty TextDecorationsProperty = BindableProperty.Create(nameof(TextDecorations), typeof(TextDecorations), typeof(Span), TextDecorations.None);
        public static readonly BindableProperty LineHeightProperty = BindableProperty.Create(nameof(LineHeight), typeof(double), typeof(Span), -1d);
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(Span), null,
            propertyChanged: (b, o, n) => { ((Style)o)?.Unapply(b); ((Style)n)?.Apply(b); });
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color ForegroundColor { get => TextColor; set => TextColor = value; }
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))] public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextDecorations TextDecorations { get => (TextDecorations)GetValue(TextDecorationsProperty); set => SetValue(TextDecorationsProperty, value); }
        public double LineHeight { get => (double)GetValue(LineHeightProperty); set => SetValue(LineHeightProperty, value); }
        public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }
        public Font Font { get => Font.SystemFontOfSize(FontSize, FontAttributes); set { FontSize = value.FontSize; FontAttributes = value.FontAttributes; } }
    }

    // Shared by the controls that run a command when activated.
    static class CommandHelper
    {
        public static void Attach(ICommand oldCommand, ICommand newCommand, EventHandler handler)
        {
            if (oldCommand != null) oldCommand.CanExecuteChanged -= handler;
            if (newCommand != null) newCommand.CanExecuteChanged += handler;
            handler(null, EventArgs.Empty);
        }
        public static bool Execute(ICommand command, object parameter)
        {
            if (command == null || !command.CanExecute(parameter)) return false;
            command.Execute(parameter);
            return true;
        }
        public static void SyncEnabled(VisualElement v, ICommand command, object parameter)
        {
            if (command != null) v.SetValueCore(VisualElement.IsEnabledProperty, command.CanExecute(parameter), true);
        }
        public static void Click(VisualElement v, ICommand command, object parameter, EventHandler clicked)
        {
            if (!v.IsEnabled) return;
            Execute(command, parameter);
            clicked?.Invoke(v, EventArgs.Empty);
        }
        public static void Raise(VisualElement v, EventHandler handler) { if (v.IsEnabled) handler?.Invoke(v, EventArgs.Empty); }
    }

    public class Button : View
    {
        public enum ButtonContentLayoutPosition { Left, Top, Right, Bottom }
        public sealed class ButtonContentLayout
        {
            public ButtonContentLayout(ButtonContentLayoutPosition position, double spacing) { Position = position; Spacing = spacing; }
            public ButtonContentLayoutPosition Position { get; }
            public double Spacing { get; }
        }

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Button), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Button), null,
            propertyChanged: (b, o, n) => CommandHelper.Attach((ICommand)o, (ICommand)n, ((Button)b).OnCanExecuteChanged));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Button), null,
            propertyChanged: (b, o, n) => ((Button)b).OnCanExecuteChanged(b, EventArgs.Empty));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Button), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Button), 14d);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(Button), null);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(Button), FontAttributes.None);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Button), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(Button), -1d);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(Button), -1);
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(Button), null);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Button), default(Thickness));
        public static readonly BindableProperty TextTransformProperty = BindableProperty.Create(nameof(TextTransform), typeof(TextTransform), typeof(Button), TextTransform.Default);
        public static readonly BindableProperty ContentLayoutProperty = BindableProperty.Create(nameof(ContentLayout), typeof(ButtonContentLayout), typeof(Button), new ButtonContentLayout(ButtonContentLayoutPosition.Left, 10));

        public event EventHandler Clicked;
        public event EventHandler Pressed;
        public event EventHandler Released;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))] public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }
        public int CornerRadius { get => (int)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        [Obsolete] public FileImageSource Image { get => ImageSource as FileImageSource; set => ImageSource = value; }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public TextTransform TextTransform { get => (TextTransform)GetValue(TextTransformProperty); set => SetValue(TextTransformProperty, value); }
        public ButtonContentLayout ContentLayout { get => (ButtonContentLayout)GetValue(ContentLayoutProperty); set => SetValue(ContentLayoutProperty, value); }
        public Font Font { get => Font.SystemFontOfSize(FontSize, FontAttributes); set { FontSize = value.FontSize > 0 ? value.FontSize : FontSize; FontAttributes = value.FontAttributes; } }

        void OnCanExecuteChanged(object sender, EventArgs e) => CommandHelper.SyncEnabled(this, Command, CommandParameter);
        /// <summary>What a tap does: runs the command and raises Clicked (only when enabled).</summary>
        public void SendClicked() => CommandHelper.Click(this, Command, CommandParameter, Clicked);
        public void SendPressed() => CommandHelper.Raise(this, Pressed);
        public void SendReleased() => CommandHelper.Raise(this, Released);
    }

    public class ImageButton : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(ImageButton), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ImageButton), null,
            propertyChanged: (b, o, n) => CommandHelper.Attach((ICommand)o, (ICommand)n, ((ImageButton)b).OnCanExecuteChanged));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ImageButton), null);
        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(ImageButton), Aspect.AspectFit);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(ImageButton), 0);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(ImageButton), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(ImageButton), -1d);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(ImageButton), default(Thickness));
        public event EventHandler Clicked;
        public event EventHandler Pressed;
        public event EventHandler Released;
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public int CornerRadius { get => (int)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        void OnCanExecuteChanged(object sender, EventArgs e) => CommandHelper.SyncEnabled(this, Command, CommandParameter);
        /// <summary>What a tap does: runs the command and raises Clicked (only when enabled).</summary>
        public void SendClicked() => CommandHelper.Click(this, Command, CommandParameter, Clicked);
        public void SendPressed() => CommandHelper.Raise(this, Pressed);
        public void SendReleased() => CommandHelper.Raise(this, Released);
    }

    public class InputView : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(InputView), null, BindingMode.TwoWay,
            coerceValue: (b, v) => { var max = ((InputView)b).MaxLength; var s = (string)v; return s != null && max >= 0 && s.Length > max ? s.Substring(0, max) : s; },
            propertyChanged: (b, o, n) => ((InputView)b).OnTextChanged((string)o, (string)n));
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(InputView), Keyboard.Default);
        public static readonly BindableProperty IsSpellCheckEnabledProperty = BindableProperty.Create(nameof(IsSpellCheckEnabled), typeof(bool), typeof(InputView), true);
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(InputView), int.MaxValue);
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(InputView), false);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(InputView), null);
        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(InputView), Color.Default);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(InputView), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(InputView), 14d);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(InputView), null);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(InputView), FontAttributes.None);
        public static readonly BindableProperty TextTransformProperty = BindableProperty.Create(nameof(TextTransform), typeof(TextTransform), typeof(InputView), TextTransform.Default);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = BindableProperty.Create(nameof(FontAutoScalingEnabled), typeof(bool), typeof(InputView), true);
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
        public bool IsSpellCheckEnabled { get => (bool)GetValue(IsSpellCheckEnabledProperty); set => SetValue(IsSpellCheckEnabledProperty, value); }
        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color PlaceholderColor { get => (Color)GetValue(PlaceholderColorProperty); set => SetValue(PlaceholderColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))] public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextTransform TextTransform { get => (TextTransform)GetValue(TextTransformProperty); set => SetValue(TextTransformProperty, value); }
        protected virtual void OnTextChanged(string oldValue, string newValue) => TextChanged?.Invoke(this, new TextChangedEventArgs(oldValue, newValue));
    }

    public class Entry : InputView
    {
        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(Entry), false);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Entry), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(Entry), TextAlignment.Center);
        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(Entry), ReturnType.Default);
        public static readonly BindableProperty ReturnCommandProperty = BindableProperty.Create(nameof(ReturnCommand), typeof(ICommand), typeof(Entry), null);
        public static readonly BindableProperty ReturnCommandParameterProperty = BindableProperty.Create(nameof(ReturnCommandParameter), typeof(object), typeof(Entry), null);
        public static readonly BindableProperty ClearButtonVisibilityProperty = BindableProperty.Create(nameof(ClearButtonVisibility), typeof(ClearButtonVisibility), typeof(Entry), ClearButtonVisibility.Never);
        public static readonly BindableProperty CursorPositionProperty = BindableProperty.Create(nameof(CursorPosition), typeof(int), typeof(Entry), 0);
        public static readonly BindableProperty SelectionLengthProperty = BindableProperty.Create(nameof(SelectionLength), typeof(int), typeof(Entry), 0);
        public static readonly BindableProperty IsTextPredictionEnabledProperty = BindableProperty.Create(nameof(IsTextPredictionEnabled), typeof(bool), typeof(Entry), true);
        public event EventHandler Completed;
        public bool IsPassword { get => (bool)GetValue(IsPasswordProperty); set => SetValue(IsPasswordProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
        public ReturnType ReturnType { get => (ReturnType)GetValue(ReturnTypeProperty); set => SetValue(ReturnTypeProperty, value); }
        public ICommand ReturnCommand { get => (ICommand)GetValue(ReturnCommandProperty); set => SetValue(ReturnCommandProperty, value); }
        public object ReturnCommandParameter { get => GetValue(ReturnCommandParameterProperty); set => SetValue(ReturnCommandParameterProperty, value); }
        public ClearButtonVisibility ClearButtonVisibility { get => (ClearButtonVisibility)GetValue(ClearButtonVisibilityProperty); set => SetValue(ClearButtonVisibilityProperty, value); }
        public int CursorPosition { get => (int)GetValue(CursorPositionProperty); set => SetValue(CursorPositionProperty, value); }
        public int SelectionLength { get => (int)GetValue(SelectionLengthProperty); set => SetValue(SelectionLengthProperty, value); }
        public bool IsTextPredictionEnabled { get => (bool)GetValue(IsTextPredictionEnabledProperty); set => SetValue(IsTextPredictionEnabledProperty, value); }
        public Font Font { get => Font.SystemFontOfSize(FontSize, FontAttributes); set { FontSize = value.FontSize > 0 ? value.FontSize : FontSize; FontAttributes = value.FontAttributes; } }
        /// <summary>What the return key does: raises Completed and runs ReturnCommand.</summary>
        public void SendCompleted()
        {
            if (!IsEnabled) return;
            Completed?.Invoke(this, EventArgs.Empty);
            CommandHelper.Execute(ReturnCommand, ReturnCommandParameter);
        }
    }

    public enum EditorAutoSizeOption { Disabled, TextChanges }

    public class Editor : InputView
    {
        public static readonly BindableProperty AutoSizeProperty = BindableProperty.Create(nameof(AutoSize), typeof(EditorAutoSizeOption), typeof(Editor), EditorAutoSizeOption.Disabled);
        public event EventHandler Completed;
        public EditorAutoSizeOption AutoSize { get => (EditorAutoSizeOption)GetValue(AutoSizeProperty); set => SetValue(AutoSizeProperty, value); }
        public void SendCompleted() { if (IsEnabled) Completed?.Invoke(this, EventArgs.Empty); }
    }

    public class SearchBar : InputView
    {
        public static readonly BindableProperty SearchCommandProperty = BindableProperty.Create(nameof(SearchCommand), typeof(ICommand), typeof(SearchBar), null);
        public static readonly BindableProperty SearchCommandParameterProperty = BindableProperty.Create(nameof(SearchCommandParameter), typeof(object), typeof(SearchBar), null);
        public static readonly BindableProperty CancelButtonColorProperty = BindableProperty.Create(nameof(CancelButtonColor), typeof(Color), typeof(SearchBar), Color.Default);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(SearchBar), TextAlignment.Start);
        public event EventHandler SearchButtonPressed;
        public ICommand SearchCommand { get => (ICommand)GetValue(SearchCommandProperty); set => SetValue(SearchCommandProperty, value); }
        public object SearchCommandParameter { get => GetValue(SearchCommandParameterProperty); set => SetValue(SearchCommandParameterProperty, value); }
        public Color CancelButtonColor { get => (Color)GetValue(CancelButtonColorProperty); set => SetValue(CancelButtonColorProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public void OnSearchButtonPressed() => CommandHelper.Click(this, SearchCommand, SearchCommandParameter, SearchButtonPressed);
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(Image), null);
        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(Image), Aspect.AspectFit);
        public static readonly BindableProperty IsOpaqueProperty = BindableProperty.Create(nameof(IsOpaque), typeof(bool), typeof(Image), false);
        public static readonly BindableProperty IsAnimationPlayingProperty = BindableProperty.Create(nameof(IsAnimationPlaying), typeof(bool), typeof(Image), false);
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public bool IsOpaque { get => (bool)GetValue(IsOpaqueProperty); set => SetValue(IsOpaqueProperty, value); }
        public bool IsAnimationPlaying { get => (bool)GetValue(IsAnimationPlayingProperty); set => SetValue(IsAnimationPlayingProperty, value); }
        public bool IsLoading => false;
    }

    [TypeConverter(typeof(ImageSourceConverter))]
    public abstract class ImageSource : Element
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
        public static ImageSource FromUri(Uri uri) => new UriImageSource { Uri = uri };
        public static ImageSource FromStream(Func<Stream> stream) => new StreamImageSource { Stream = t => Task.FromResult(stream()) };
        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null)
        {
            sourceAssembly = sourceAssembly ?? Assembly.GetCallingAssembly();
            return new StreamImageSource { Stream = t => Task.FromResult(sourceAssembly.GetManifestResourceStream(resource)), ResourceName = resource };
        }
        public static ImageSource FromResource(string resource, Type resolvingType) => FromResource(resource, resolvingType.Assembly);
        public virtual bool IsEmpty => false;
        public static implicit operator ImageSource(string source) => Uri.TryCreate(source, UriKind.Absolute, out var u) && u.Scheme != "file" ? FromUri(u) : FromFile(source);
        public static implicit operator ImageSource(Uri uri) => FromUri(uri);
        public virtual Task<bool> Cancel() => Task.FromResult(false);
    }

    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => value == null ? null : (ImageSource)value;
    }

    [TypeConverter(typeof(FileImageSourceConverter))]
    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create(nameof(File), typeof(string), typeof(FileImageSource), null);
        public string File { get => (string)GetValue(FileProperty); set => SetValue(FileProperty, value); }
        public override bool IsEmpty => string.IsNullOrEmpty(File);
        public static implicit operator FileImageSource(string file) => (FileImageSource)FromFile(file);
        public static implicit operator string(FileImageSource file) => file?.File;
        public override string ToString() => File;
    }

    public class FileImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => value == null ? null : (FileImageSource)value;
    }

    public sealed class UriImageSource : ImageSource
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(Uri), typeof(UriImageSource), null);
        public Uri Uri { get => (Uri)GetValue(UriProperty); set => SetValue(UriProperty, value); }
        public bool CachingEnabled { get; set; } = true;
        public TimeSpan CacheValidity { get; set; } = TimeSpan.FromDays(1);
        public override bool IsEmpty => Uri == null;
        public override string ToString() => Uri?.ToString();
    }

    public class StreamImageSource : ImageSource
    {
        public static readonly BindableProperty StreamProperty = BindableProperty.Create(nameof(Stream), typeof(Func<CancellationToken, Task<Stream>>), typeof(StreamImageSource), null);
        public virtual Func<CancellationToken, Task<Stream>> Stream { get => (Func<CancellationToken, Task<Stream>>)GetValue(StreamProperty); set => SetValue(StreamProperty, value); }
        internal string ResourceName { get; set; }
        public override bool IsEmpty => Stream == null;
    }

    public class FontImageSource : ImageSource
    {
        public static readonly BindableProperty GlyphProperty = BindableProperty.Create(nameof(Glyph), typeof(string), typeof(FontImageSource), null);
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(FontImageSource), Color.Default);
        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(double), typeof(FontImageSource), 30d);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(FontImageSource), null);
        public string Glyph { get => (string)GetValue(GlyphProperty); set => SetValue(GlyphProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public double Size { get => (double)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public override bool IsEmpty => string.IsNullOrEmpty(Glyph);
    }

    public class Switch : View
    {
        public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(Switch), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => { var s = (Switch)b; s.Toggled?.Invoke(s, new ToggledEventArgs((bool)n)); });
        public static readonly BindableProperty OnColorProperty = BindableProperty.Create(nameof(OnColor), typeof(Color), typeof(Switch), Color.Default);
        public static readonly BindableProperty ThumbColorProperty = BindableProperty.Create(nameof(ThumbColor), typeof(Color), typeof(Switch), Color.Default);
        public event EventHandler<ToggledEventArgs> Toggled;
        public bool IsToggled { get => (bool)GetValue(IsToggledProperty); set => SetValue(IsToggledProperty, value); }
        public Color OnColor { get => (Color)GetValue(OnColorProperty); set => SetValue(OnColorProperty, value); }
        public Color ThumbColor { get => (Color)GetValue(ThumbColorProperty); set => SetValue(ThumbColorProperty, value); }
    }

    public class CheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => { var c = (CheckBox)b; c.CheckedChanged?.Invoke(c, new CheckedChangedEventArgs((bool)n)); });
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(CheckBox), Color.Default);
        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    }

    public class RadioButton : View
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadioButton), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((RadioButton)b).OnCheckedChanged((bool)n));
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(object), typeof(RadioButton), null);
        public static readonly BindableProperty GroupNameProperty = BindableProperty.Create(nameof(GroupName), typeof(string), typeof(RadioButton), null);
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(RadioButton), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadioButton), Color.Default);
        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public string GroupName { get => (string)GetValue(GroupNameProperty); set => SetValue(GroupNameProperty, value); }
        public object Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        void OnCheckedChanged(bool value)
        {
            if (value && Parent != null)
                foreach (var other in Parent.LogicalChildren.OfType<RadioButton>().Where(r => r != this && r.GroupName == GroupName)) other.IsChecked = false;
            CheckedChanged?.Invoke(this, new CheckedChangedEventArgs(value));
        }
    }

    public class DatePicker : View
    {
        public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime), typeof(DatePicker), default(DateTime), BindingMode.TwoWay,
            coerceValue: (b, v) => { var p = (DatePicker)b; var d = ((DateTime)v).Date; return d < p.MinimumDate ? p.MinimumDate : d > p.MaximumDate ? p.MaximumDate : d; },
            propertyChanged: (b, o, n) => { var p = (DatePicker)b; p.DateSelected?.Invoke(p, new DateChangedEventArgs((DateTime)o, (DateTime)n)); },
            defaultValueCreator: b => DateTime.Today);
        public static readonly BindableProperty MinimumDateProperty = BindableProperty.Create(nameof(MinimumDate), typeof(DateTime), typeof(DatePicker), new DateTime(1900, 1, 1));
        public static readonly BindableProperty MaximumDateProperty = BindableProperty.Create(nameof(MaximumDate), typeof(DateTime), typeof(DatePicker), new DateTime(2100, 12, 31));
        public static readonly BindableProperty FormatProperty = BindableProperty.Create(nameof(Format), typeof(string), typeof(DatePicker), "d");
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(DatePicker), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(DatePicker), 14d);
        public event EventHandler<DateChangedEventArgs> DateSelected;
        public DateTime Date { get => (DateTime)GetValue(DateProperty); set => SetValue(DateProperty, value); }
        public DateTime MinimumDate { get => (DateTime)GetValue(MinimumDateProperty); set => SetValue(MinimumDateProperty, value); }
        public DateTime MaximumDate { get => (DateTime)GetValue(MaximumDateProperty); set => SetValue(MaximumDateProperty, value); }
        public string Format { get => (string)GetValue(FormatProperty); set => SetValue(FormatProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))] public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public string DisplayText => Date.ToString(Format);
    }

    public class TimePicker : View
    {
        public static readonly BindableProperty TimeProperty = BindableProperty.Create(nameof(Time), typeof(TimeSpan), typeof(TimePicker), TimeSpan.Zero, BindingMode.TwoWay,
            validateValue: (b, v) => (TimeSpan)v >= TimeSpan.Zero && ((TimeSpan)v).TotalHours < 24);
        public static readonly BindableProperty FormatProperty = BindableProperty.Create(nameof(Format), typeof(string), typeof(TimePicker), "t");
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TimePicker), Color.Default);
        public TimeSpan Time { get => (TimeSpan)GetValue(TimeProperty); set => SetValue(TimeProperty, value); }
        public string Format { get => (string)GetValue(FormatProperty); set => SetValue(FormatProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public string DisplayText => DateTime.Today.Add(Time).ToString(Format);
    }

    public class Picker : View
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Picker), null);
        public static readonly BindableProperty TitleColorProperty = BindableProperty.Create(nameof(TitleColor), typeof(Color), typeof(Picker), Color.Default);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Picker), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Picker), 14d);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(Picker), null,
            propertyChanged: (b, o, n) => ((Picker)b).OnItemsSourceChanged((IList)o, (IList)n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(Picker), -1, BindingMode.TwoWay,
            coerceValue: (b, v) => { var c = ((Picker)b).Items.Count; return c == 0 ? -1 : Math.Max(-1, Math.Min((int)v, c - 1)); },
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedIndexChanged());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(Picker), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedItemChanged(n));

        bool syncing;
        public Picker()
        {
            var items = new ObservableCollection<string>();
            items.CollectionChanged += (s, e) => { if (!syncing) ResetSelection(); };
            Items = items;
        }

        public event EventHandler SelectedIndexChanged;
        public IList<string> Items { get; }
        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Color TitleColor { get => (Color)GetValue(TitleColorProperty); set => SetValue(TitleColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))] public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public BindingBase ItemDisplayBinding { get; set; }

        string Display(object item) => BindingEvaluator.Evaluate(ItemDisplayBinding, item)?.ToString() ?? "";

        void OnItemsSourceChanged(IList oldValue, IList newValue)
        {
            if (oldValue is INotifyCollectionChanged oc) oc.CollectionChanged -= OnSourceCollectionChanged;
            if (newValue is INotifyCollectionChanged nc) nc.CollectionChanged += OnSourceCollectionChanged;
            OnSourceCollectionChanged(null, null);
        }

        void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            syncing = true;
            try { Items.Clear(); if (ItemsSource != null) foreach (var i in ItemsSource) Items.Add(Display(i)); }
            finally { syncing = false; }
            ResetSelection();
        }

        void ResetSelection()
        {
            var item = SelectedItem;
            int index = ItemsSource != null ? (item == null ? -1 : ItemsSource.IndexOf(item)) : (item == null ? SelectedIndex : Items.IndexOf(item as string));
            SetValueCore(SelectedIndexProperty, index, false);
            OnSelectedIndexChanged();
        }

        void OnSelectedIndexChanged()
        {
            if (syncing) return;
            syncing = true;
            try
            {
                var i = SelectedIndex;
                SelectedItem = i < 0 ? null : ItemsSource != null ? (i < ItemsSource.Count ? ItemsSource[i] : null) : (i < Items.Count ? Items[i] : null);
            }
            finally { syncing = false; }
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnSelectedItemChanged(object item)
        {
            if (syncing) return;
            syncing = true;
            try { SelectedIndex = item == null ? -1 : ItemsSource != null ? ItemsSource.IndexOf(item) : Items.IndexOf(item as string); }
            finally { syncing = false; }
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        public string DisplayText => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null;
    }

    public class ActivityIndicator : View
    {
        public static readonly BindableProperty IsRunningProperty = BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(ActivityIndicator), false);
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(ActivityIndicator), Color.Default);
        public bool IsRunning { get => (bool)GetValue(IsRunningProperty); set => SetValue(IsRunningProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    }

    public class ProgressBar : View
    {
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(double), typeof(ProgressBar), 0d,
            coerceValue: (b, v) => Math.Max(0, Math.Min(1, (double)v)));
        public static readonly BindableProperty ProgressColorProperty = BindableProperty.Create(nameof(ProgressColor), typeof(Color), typeof(ProgressBar), Color.Default);
        public double Progress { get => (double)GetValue(ProgressProperty); set => SetValue(ProgressProperty, value); }
        public Color ProgressColor { get => (Color)GetValue(ProgressColorProperty); set => SetValue(ProgressColorProperty, value); }
        public Task<bool> ProgressTo(double value, uint length, Easing easing) { Progress = value; return Task.FromResult(true); }
    }

    public class BoxView : View
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(BoxView), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(BoxView), default(CornerRadius));
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }

    public class Slider : View
    {
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(double), typeof(Slider), 0d);
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(double), typeof(Slider), 1d);
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(Slider), 0d, BindingMode.TwoWay,
            coerceValue: (b, v) => { var s = (Slider)b; return Math.Max(s.Minimum, Math.Min(s.Maximum, (double)v)); },
            propertyChanged: (b, o, n) => { var s = (Slider)b; s.ValueChanged?.Invoke(s, new ValueChangedEventArgs((double)o, (double)n)); });
        public event EventHandler<ValueChangedEventArgs> ValueChanged;
        public double Minimum { get => (double)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public double Maximum { get => (double)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
    }
}
