// Stand-in for Xamarin.Forms written for this project: visual elements, views, focus, styles, behaviours, effects.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused) { VisualElement = visualElement; IsFocused = isFocused; }
        public bool IsFocused { get; }
        public VisualElement VisualElement { get; }
    }

    public struct SizeRequest
    {
        public SizeRequest(Size request, Size minimum) { Request = request; Minimum = minimum; }
        public SizeRequest(Size request) : this(request, request) { }
        public Size Request { get; set; }
        public Size Minimum { get; set; }
    }

    public enum FlowDirection { MatchParent, LeftToRight, RightToLeft }

    public interface IVisual { }
    public static class VisualMarker
    {
        sealed class StandInVisual : IVisual { }
        public static IVisual Default { get; } = new StandInVisual();
        public static IVisual Material { get; } = new StandInVisual();
        public static IVisual MatchParent { get; } = new StandInVisual();
    }

    public partial class VisualElement : NavigableElement
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true,
            propertyChanged: (b, o, n) => ((VisualElement)b).ChangeVisualState());
        public static readonly BindableProperty InputTransparentProperty = BindableProperty.Create(nameof(InputTransparent), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty BackgroundProperty = BindableProperty.Create(nameof(Background), typeof(Brush), typeof(VisualElement), null);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumWidthRequestProperty = BindableProperty.Create(nameof(MinimumWidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumHeightRequestProperty = BindableProperty.Create(nameof(MinimumHeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty RotationProperty = BindableProperty.Create(nameof(Rotation), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty ScaleProperty = BindableProperty.Create(nameof(Scale), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty TranslationXProperty = BindableProperty.Create(nameof(TranslationX), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create(nameof(TranslationY), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty FlowDirectionProperty = BindableProperty.Create(nameof(FlowDirection), typeof(FlowDirection), typeof(VisualElement), FlowDirection.MatchParent);
        public static readonly BindableProperty VisualProperty = BindableProperty.Create(nameof(Visual), typeof(IVisual), typeof(VisualElement), VisualMarker.MatchParent);
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(VisualElement), null,
            propertyChanged: (b, o, n) => { ((Style)o)?.Unapply(b); ((Style)n)?.Apply(b); });
        static readonly BindablePropertyKey IsFocusedPropertyKey = BindableProperty.CreateReadOnly(nameof(IsFocused), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty IsFocusedProperty = IsFocusedPropertyKey.BindableProperty;
        static readonly BindablePropertyKey WidthPropertyKey = BindableProperty.CreateReadOnly(nameof(Width), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty WidthProperty = WidthPropertyKey.BindableProperty;
        static readonly BindablePropertyKey HeightPropertyKey = BindableProperty.CreateReadOnly(nameof(Height), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightProperty = HeightPropertyKey.BindableProperty;

        static VisualElement focused;
        ResourceDictionary resources;
        ObservableCollection<Behavior> behaviors;

        public event EventHandler<FocusEventArgs> Focused;
        public event EventHandler<FocusEventArgs> Unfocused;
        public event EventHandler SizeChanged;
        public event EventHandler MeasureInvalidated;

        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public bool InputTransparent { get => (bool)GetValue(InputTransparentProperty); set => SetValue(InputTransparentProperty, value); }
        public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public Brush Background { get => (Brush)GetValue(BackgroundProperty); set => SetValue(BackgroundProperty, value); }
        public double WidthRequest { get => (double)GetValue(WidthRequestProperty); set => SetValue(WidthRequestProperty, value); }
        public double HeightRequest { get => (double)GetValue(HeightRequestProperty); set => SetValue(HeightRequestProperty, value); }
        public double MinimumWidthRequest { get => (double)GetValue(MinimumWidthRequestProperty); set => SetValue(MinimumWidthRequestProperty, value); }
        public double MinimumHeightRequest { get => (double)GetValue(MinimumHeightRequestProperty); set => SetValue(MinimumHeightRequestProperty, value); }
        public double Rotation { get => (double)GetValue(RotationProperty); set => SetValue(RotationProperty, value); }
        public double Scale { get => (double)GetValue(ScaleProperty); set => SetValue(ScaleProperty, value); }
        public double TranslationX { get => (double)GetValue(TranslationXProperty); set => SetValue(TranslationXProperty, value); }
        public double TranslationY { get => (double)GetValue(TranslationYProperty); set => SetValue(TranslationYProperty, value); }
        public FlowDirection FlowDirection { get => (FlowDirection)GetValue(FlowDirectionProperty); set => SetValue(FlowDirectionProperty, value); }
        public IVisual Visual { get => (IVisual)GetValue(VisualProperty); set => SetValue(VisualProperty, value); }
        public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }
        public bool IsFocused => (bool)GetValue(IsFocusedProperty);
        public double Width => (double)GetValue(WidthProperty);
        public double Height => (double)GetValue(HeightProperty);
        public double X => Bounds.X;
        public double Y => Bounds.Y;
        public Rectangle Bounds { get; private set; }
        public IList<TriggerBase> Triggers { get; } = new List<TriggerBase>();
        public IList<string> StyleClass { get; set; }

        public IList<Behavior> Behaviors
        {
            get
            {
                if (behaviors == null)
                {
                    behaviors = new ObservableCollection<Behavior>();
                    behaviors.CollectionChanged += (s, e) =>
                    {
                        if (e.OldItems != null) foreach (Behavior b in e.OldItems) b.DetachFrom(this);
                        if (e.NewItems != null) foreach (Behavior b in e.NewItems) b.AttachTo(this);
                    };
                }
                return behaviors;
            }
        }

        public ResourceDictionary Resources { get => resources ?? (resources = new ResourceDictionary()); set { resources = value; ApplyDynamicResources(); } }
        internal ResourceDictionary ResourcesOrNull => resources;

        public bool Focus()
        {
            if (!IsEnabled || !IsVisible) return false;
            if (IsFocused) return true;
            var old = focused;
            focused = this;
            old?.Unfocus();
            SetValue(IsFocusedPropertyKey, true);
            Focused?.Invoke(this, new FocusEventArgs(this, true));
            ChangeVisualState();
            return true;
        }

        public void Unfocus()
        {
            if (!IsFocused) return;
            if (focused == this) focused = null;
            SetValue(IsFocusedPropertyKey, false);
            Unfocused?.Invoke(this, new FocusEventArgs(this, false));
            ChangeVisualState();
        }

        public void Layout(Rectangle bounds)
        {
            bool sizeChanged = bounds.Width != Width || bounds.Height != Height;
            Bounds = bounds;
            SetValue(WidthPropertyKey, bounds.Width);
            SetValue(HeightPropertyKey, bounds.Height);
            if (sizeChanged) { OnSizeAllocated(bounds.Width, bounds.Height); SizeChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected virtual void OnSizeAllocated(double width, double height) { }

        public virtual SizeRequest Measure(double widthConstraint, double heightConstraint, MeasureFlags flags = MeasureFlags.None)
        {
            return OnMeasure(widthConstraint, heightConstraint);
        }

        protected virtual SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
            => new SizeRequest(new Size(WidthRequest < 0 ? 0 : WidthRequest, HeightRequest < 0 ? 0 : HeightRequest));

        [Obsolete] public virtual SizeRequest GetSizeRequest(double widthConstraint, double heightConstraint) => OnMeasure(widthConstraint, heightConstraint);

        protected void InvalidateMeasure() => InvalidateMeasureCore();
        internal void InvalidateMeasureCore() { MeasureInvalidated?.Invoke(this, EventArgs.Empty); (Parent as Layout)?.ChildMeasureInvalidated(); }

        protected virtual void ChangeVisualState()
        {
            if (!IsEnabled) VisualStateManager.GoToState(this, VisualStateManager.CommonStates.Disabled);
            else if (IsFocused) VisualStateManager.GoToState(this, VisualStateManager.CommonStates.Focused);
            else VisualStateManager.GoToState(this, VisualStateManager.CommonStates.Normal);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Style == null && Parent != null && TryGetResource(GetType().FullName, out var s) && s is Style implicitStyle) implicitStyle.Apply(this);
        }
    }

    public static class VisualPropagation
    {
        /// <summary>Gives an element that follows its parent's Visual the parent's one.</summary>
        public static void PropagateVisualPropertyValues(this VisualElement element, IVisual visual)
        {
            if (element.Visual == VisualMarker.MatchParent && visual != null) element.SetValueCore(VisualElement.VisualProperty, visual, true);
        }
    }

    [Flags] public enum MeasureFlags { None = 0, IncludeMargins = 1 }

    public class NavigableElement : Element
    {
        public static readonly BindableProperty NavigationProperty = BindableProperty.Create(nameof(Navigation), typeof(INavigation), typeof(NavigableElement), null);
        public INavigation Navigation
        {
            get
            {
                var nav = (INavigation)GetValue(NavigationProperty);
                if (nav != null) return nav;
                if (this is Page p) { SetValue(NavigationProperty, nav = new PageNavigation(p)); return nav; }
                for (var e = Parent; e != null; e = e.Parent) if (e is Page page) return page.Navigation;
                return new PageNavigation(null);
            }
            internal set => SetValue(NavigationProperty, value);
        }
    }

    public class View : VisualElement, IViewController
    {
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));

        readonly ObservableCollection<IGestureRecognizer> gestures = new ObservableCollection<IGestureRecognizer>();

        public View()
        {
            gestures.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null) foreach (var g in e.NewItems.OfType<GestureRecognizer>()) g.Parent = this;
                if (e.OldItems != null) foreach (var g in e.OldItems.OfType<GestureRecognizer>()) g.Parent = null;
            };
        }

        public LayoutOptions HorizontalOptions { get => (LayoutOptions)GetValue(HorizontalOptionsProperty); set => SetValue(HorizontalOptionsProperty, value); }
        public LayoutOptions VerticalOptions { get => (LayoutOptions)GetValue(VerticalOptionsProperty); set => SetValue(VerticalOptionsProperty, value); }
        public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
        public IList<IGestureRecognizer> GestureRecognizers => gestures;

        protected override void OnBindingContextChanged()
        {
            foreach (var g in gestures.OfType<GestureRecognizer>()) SetInheritedBindingContext(g, BindingContext);
            base.OnBindingContextChanged();
        }
    }

    public interface IViewController { }

    public static class ViewExtensions
    {
        static Task<bool> Done(VisualElement v, Action set) { set(); return Task.FromResult(true); }
        public static Task<bool> FadeTo(this VisualElement view, double opacity, uint length = 250, Easing easing = null) => Done(view, () => view.Opacity = opacity);
        public static Task<bool> ScaleTo(this VisualElement view, double scale, uint length = 250, Easing easing = null) => Done(view, () => view.Scale = scale);
        public static Task<bool> RotateTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null) => Done(view, () => view.Rotation = rotation);
        public static Task<bool> TranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
            => Done(view, () => { view.TranslationX = x; view.TranslationY = y; });
        public static Task<bool> LayoutTo(this VisualElement view, Rectangle bounds, uint length = 250, Easing easing = null) => Done(view, () => view.Layout(bounds));
        public static void CancelAnimations(VisualElement view) { }
    }

    public class Easing
    {
        readonly Func<double, double> f;
        public Easing(Func<double, double> easingFunc) { f = easingFunc; }
        public double Ease(double v) => f(v);
        public static readonly Easing Linear = new Easing(x => x);
        public static readonly Easing SinIn = new Easing(x => 1 - Math.Cos(x * Math.PI / 2));
        public static readonly Easing SinOut = new Easing(x => Math.Sin(x * Math.PI / 2));
        public static readonly Easing SinInOut = new Easing(x => -Math.Cos(Math.PI * x) / 2 + 0.5);
        public static readonly Easing CubicIn = new Easing(x => x * x * x);
        public static readonly Easing CubicOut = new Easing(x => Math.Pow(x - 1, 3) + 1);
        public static readonly Easing CubicInOut = new Easing(x => x < 0.5 ? 4 * x * x * x : Math.Pow(2 * x - 2, 3) / 2 + 1);
        public static readonly Easing BounceOut = new Easing(x => x);
        public static readonly Easing BounceIn = new Easing(x => x);
        public static readonly Easing SpringIn = new Easing(x => x * x * (2.7 * x - 1.7));
        public static readonly Easing SpringOut = new Easing(x => (x - 1) * (x - 1) * (2.7 * (x - 1) + 1.7) + 1);
        public static implicit operator Easing(Func<double, double> func) => new Easing(func);
    }

    public static class AnimationExtensions
    {
        public static bool AbortAnimation(this IAnimatable self, string handle) => false;
        public static bool AnimationIsRunning(this IAnimatable self, string handle) => false;
        public static void Animate(this IAnimatable self, string name, Action<double> callback, uint rate = 16, uint length = 250, Easing easing = null,
            Action<double, bool> finished = null, Func<bool> repeat = null) { callback(1); finished?.Invoke(1, false); }
        public static void Animate(this IAnimatable self, string name, Animation animation, uint rate = 16, uint length = 250, Easing easing = null,
            Action<double, bool> finished = null, Func<bool> repeat = null) { animation.Run(1); finished?.Invoke(1, false); }
    }

    public interface IAnimatable { void BatchBegin(); void BatchCommit(); }
    public partial class VisualElement : IAnimatable { public void BatchBegin() { } public void BatchCommit() { } }

    public class Animation
    {
        readonly Action<double> callback; readonly double start, end;
        readonly List<Animation> children = new List<Animation>();
        public Animation() { }
        public Animation(Action<double> callback, double start = 0, double end = 1, Easing easing = null, Action finished = null) { this.callback = callback; this.start = start; this.end = end; Finished = finished; }
        public Action Finished { get; set; }
        public void Add(double beginAt, double finishAt, Animation animation) => children.Add(animation);
        public Animation Insert(double beginAt, double finishAt, Animation animation) { children.Add(animation); return this; }
        public void Commit(IAnimatable owner, string name, uint rate = 16, uint length = 250, Easing easing = null, Action<double, bool> finished = null, Func<bool> repeat = null)
        { Run(1); finished?.Invoke(1, false); }
        internal void Run(double t) { callback?.Invoke(start + (end - start) * t); foreach (var c in children) c.Run(t); Finished?.Invoke(); }
    }

    public abstract class Behavior : BindableObject
    {
        protected Behavior(Type associatedType) { AssociatedType = associatedType; }
        protected Type AssociatedType { get; }
        internal void AttachTo(BindableObject bindable) => OnAttachedTo(bindable);
        internal void DetachFrom(BindableObject bindable) => OnDetachingFrom(bindable);
        protected virtual void OnAttachedTo(BindableObject bindable) { }
        protected virtual void OnDetachingFrom(BindableObject bindable) { }
    }

    public abstract class Behavior<T> : Behavior where T : BindableObject
    {
        protected Behavior() : base(typeof(T)) { }
        protected override void OnAttachedTo(BindableObject bindable) { base.OnAttachedTo(bindable); OnAttachedTo((T)bindable); }
        protected override void OnDetachingFrom(BindableObject bindable) { OnDetachingFrom((T)bindable); base.OnDetachingFrom(bindable); }
        protected virtual void OnAttachedTo(T bindable) { }
        protected virtual void OnDetachingFrom(T bindable) { }
    }

    public abstract class TriggerBase : BindableObject
    {
        public IList<Setter> Setters { get; } = new List<Setter>();
        public Type TargetType { get; protected set; }
    }

    public abstract class Effect
    {
        public string ResolveId { get; internal set; }
        public Element Element { get; private set; }
        public bool IsAttached { get; private set; }
        internal void Attach(Element element) { Element = element; IsAttached = true; OnAttached(); }
        internal void Detach() { OnDetached(); IsAttached = false; Element = null; }
        protected abstract void OnAttached();
        protected abstract void OnDetached();
        public static Effect Resolve(string name) => new RoutingEffect(name);
    }

    public class RoutingEffect : Effect
    {
        protected internal RoutingEffect(string effectId) { ResolveId = effectId; }
        protected override void OnAttached() { }
        protected override void OnDetached() { }
    }
}
