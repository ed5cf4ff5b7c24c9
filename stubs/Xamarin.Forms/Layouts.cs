// Stand-in for Xamarin.Forms written for this project: layouts that hold children (stack, grid, absolute, relative, flex, scroll, content, frame).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    // A child list that parents what is put in it and keeps the owner's logical children in step.
    public class ElementCollection<T> : ObservableCollection<T> where T : Element
    {
        readonly Element owner;
        readonly Func<int, int> logicalIndex;
        public ElementCollection(Element owner, Func<int, int> logicalIndex = null) { this.owner = owner; this.logicalIndex = logicalIndex ?? (i => i); }
        protected override void InsertItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            owner.AddLogicalChild(item, logicalIndex(index));
        }
        protected override void RemoveItem(int index) { var item = this[index]; base.RemoveItem(index); owner.RemoveLogicalChild(item); }
        protected override void SetItem(int index, T item) { RemoveItem(index); InsertItem(index, item); }
        protected override void ClearItems() { var old = this.ToList(); base.ClearItems(); foreach (var i in old) owner.RemoveLogicalChild(i); }
        protected override void MoveItem(int oldIndex, int newIndex)
        {
            var item = this[oldIndex];
            base.MoveItem(oldIndex, newIndex);
            owner.RemoveLogicalChild(item);
            owner.AddLogicalChild(item, logicalIndex(newIndex));
        }
    }

    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout), default(Thickness));
        public static readonly BindableProperty IsClippedToBoundsProperty = BindableProperty.Create(nameof(IsClippedToBounds), typeof(bool), typeof(Layout), false);
        public static readonly BindableProperty CascadeInputTransparentProperty = BindableProperty.Create(nameof(CascadeInputTransparent), typeof(bool), typeof(Layout), true);

        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public bool IsClippedToBounds { get => (bool)GetValue(IsClippedToBoundsProperty); set => SetValue(IsClippedToBoundsProperty, value); }
        public bool CascadeInputTransparent { get => (bool)GetValue(CascadeInputTransparentProperty); set => SetValue(CascadeInputTransparentProperty, value); }
        public event EventHandler LayoutChanged;

        public IReadOnlyList<Element> InternalChildren => LogicalChildren;

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateChildrenLayout();
        }

        protected void UpdateChildrenLayout()
        {
            var p = Padding;
            LayoutChildren(p.Left, p.Top, Math.Max(0, Width - p.HorizontalThickness), Math.Max(0, Height - p.VerticalThickness));
            LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ForceLayout() { if (Width >= 0 && Height >= 0) UpdateChildrenLayout(); }
        protected virtual void InvalidateLayout() => InvalidateMeasureCore();
        protected virtual void OnChildMeasureInvalidated() { }
        internal void ChildMeasureInvalidated() { OnChildMeasureInvalidated(); InvalidateLayout(); }

        protected abstract void LayoutChildren(double x, double y, double width, double height);

        public static void LayoutChildIntoBoundingRegion(VisualElement child, Rectangle region)
        {
            if (child is View v) { var m = v.Margin; region = new Rectangle(region.X + m.Left, region.Y + m.Top, Math.Max(0, region.Width - m.HorizontalThickness), Math.Max(0, region.Height - m.VerticalThickness)); }
            child.Layout(region);
        }

        protected void LayoutAll(double x, double y, double width, double height)
        {
            foreach (var c in LogicalChildren.OfType<VisualElement>().Where(c => c.IsVisible)) LayoutChildIntoBoundingRegion(c, new Rectangle(x, y, width, height));
        }

        public void RaiseChild(View view) { }
        public void LowerChild(View view) { }
    }

    [ContentProperty("Children")]
    public abstract class Layout<T> : Layout, IViewContainer<T> where T : View
    {
        IList<T> children;
        public IList<T> Children => children ?? (children = CreateChildren());
        internal virtual IList<T> CreateChildren()
        {
            var c = new ElementCollection<T>(this);
            c.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null) foreach (T v in e.OldItems) OnRemoved(v);
                if (e.NewItems != null) foreach (T v in e.NewItems) OnAdded(v);
            };
            return c;
        }
        protected virtual void OnAdded(T view) { }
        protected virtual void OnRemoved(T view) { }
        protected override void LayoutChildren(double x, double y, double width, double height) => LayoutAll(x, y, width, height);
    }

    public interface IViewContainer<T> where T : VisualElement { IList<T> Children { get; } }

    public class StackLayout : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(StackLayout), StackOrientation.Vertical);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(StackLayout), 6d);
        public StackOrientation Orientation { get => (StackOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public double Spacing { get => (double)GetValue(SpacingProperty); set => SetValue(SpacingProperty, value); }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            double pos = Orientation == StackOrientation.Vertical ? y : x;
            foreach (var c in Children.Where(c => c.IsVisible))
            {
                var r = c.Measure(width, height).Request;
                var region = Orientation == StackOrientation.Vertical ? new Rectangle(x, pos, width, r.Height) : new Rectangle(pos, y, r.Width, height);
                LayoutChildIntoBoundingRegion(c, region);
                pos += (Orientation == StackOrientation.Vertical ? r.Height : r.Width) + Spacing;
            }
        }
    }

    public interface IGridList<T> : IList<T> where T : View
    {
        void Add(View view, int left, int top);
        void Add(View view, int left, int right, int top, int bottom);
        void AddHorizontal(IEnumerable<View> views);
        void AddHorizontal(View view);
        void AddVertical(IEnumerable<View> views);
        void AddVertical(View view);
    }

    public sealed class RowDefinition : BindableObject
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star);
        public RowDefinition() { }
        public RowDefinition(GridLength height) { Height = height; }
        public GridLength Height { get => (GridLength)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
    }

    public sealed class ColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star);
        public ColumnDefinition() { }
        public ColumnDefinition(GridLength width) { Width = width; }
        public GridLength Width { get => (GridLength)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
    }

    public sealed class RowDefinitionCollection : ObservableCollection<RowDefinition> { }
    public sealed class ColumnDefinitionCollection : ObservableCollection<ColumnDefinition> { }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0, validateValue: (b, v) => (int)v >= 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1, validateValue: (b, v) => (int)v >= 1);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0, validateValue: (b, v) => (int)v >= 0);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1, validateValue: (b, v) => (int)v >= 1);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid), 6d);
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid), 6d);
        public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create(nameof(RowDefinitions), typeof(RowDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new RowDefinitionCollection());
        public static readonly BindableProperty ColumnDefinitionsProperty = BindableProperty.Create(nameof(ColumnDefinitions), typeof(ColumnDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new ColumnDefinitionCollection());

        public new IGridList<View> Children => (IGridList<View>)base.Children;
        internal override IList<View> CreateChildren() => new GridElementCollection(this);
        public RowDefinitionCollection RowDefinitions { get => (RowDefinitionCollection)GetValue(RowDefinitionsProperty); set => SetValue(RowDefinitionsProperty, value); }
        public ColumnDefinitionCollection ColumnDefinitions { get => (ColumnDefinitionCollection)GetValue(ColumnDefinitionsProperty); set => SetValue(ColumnDefinitionsProperty, value); }
        public double RowSpacing { get => (double)GetValue(RowSpacingProperty); set => SetValue(RowSpacingProperty, value); }
        public double ColumnSpacing { get => (double)GetValue(ColumnSpacingProperty); set => SetValue(ColumnSpacingProperty, value); }

        public static int GetRow(BindableObject bindable) => (int)bindable.GetValue(RowProperty);
        public static void SetRow(BindableObject bindable, int value) => bindable.SetValue(RowProperty, value);
        public static int GetRowSpan(BindableObject bindable) => (int)bindable.GetValue(RowSpanProperty);
        public static void SetRowSpan(BindableObject bindable, int value) => bindable.SetValue(RowSpanProperty, value);
        public static int GetColumn(BindableObject bindable) => (int)bindable.GetValue(ColumnProperty);
        public static void SetColumn(BindableObject bindable, int value) => bindable.SetValue(ColumnProperty, value);
        public static int GetColumnSpan(BindableObject bindable) => (int)bindable.GetValue(ColumnSpanProperty);
        public static void SetColumnSpan(BindableObject bindable, int value) => bindable.SetValue(ColumnSpanProperty, value);

        sealed class GridElementCollection : ElementCollection<View>, IGridList<View>
        {
            public GridElementCollection(Grid owner) : base(owner) { }
            public void Add(View view, int left, int top) => Add(view, left, left + 1, top, top + 1);
            public void Add(View view, int left, int right, int top, int bottom)
            {
                if (left < 0 || top < 0 || right <= left || bottom <= top) throw new ArgumentOutOfRangeException();
                SetRow(view, top); SetRowSpan(view, bottom - top); SetColumn(view, left); SetColumnSpan(view, right - left);
                base.Add(view);
            }
            public void AddHorizontal(IEnumerable<View> views) { foreach (var v in views.ToList()) AddHorizontal(v); }
            public void AddHorizontal(View view) { int col = this.Select(v => GetColumn(v) + GetColumnSpan(v)).DefaultIfEmpty(0).Max(); Add(view, col, 0); }
            public void AddVertical(IEnumerable<View> views) { foreach (var v in views.ToList()) AddVertical(v); }
            public void AddVertical(View view) { int row = this.Select(v => GetRow(v) + GetRowSpan(v)).DefaultIfEmpty(0).Max(); Add(view, 0, row); }
        }
    }

    [Flags] public enum AbsoluteLayoutFlags { None = 0, XProportional = 1, YProportional = 2, WidthProportional = 4, HeightProportional = 8, PositionProportional = 3, SizeProportional = 12, All = -1 }

    public interface IAbsoluteList<T> : IList<T> where T : View
    {
        void Add(View view, Rectangle bounds, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None);
        void Add(View view, Point position);
    }

    public class AbsoluteLayout : Layout<View>
    {
        public static readonly BindableProperty LayoutFlagsProperty = BindableProperty.CreateAttached("LayoutFlags", typeof(AbsoluteLayoutFlags), typeof(AbsoluteLayout), AbsoluteLayoutFlags.None);
        public static readonly BindableProperty LayoutBoundsProperty = BindableProperty.CreateAttached("LayoutBounds", typeof(Rectangle), typeof(AbsoluteLayout), new Rectangle(0, 0, AutoSize, AutoSize));
        public const double AutoSize = -1;
        public new IAbsoluteList<View> Children => (IAbsoluteList<View>)base.Children;
        internal override IList<View> CreateChildren() => new AbsoluteElementCollection(this);
        public static Rectangle GetLayoutBounds(BindableObject bindable) => (Rectangle)bindable.GetValue(LayoutBoundsProperty);
        public static void SetLayoutBounds(BindableObject bindable, Rectangle bounds) => bindable.SetValue(LayoutBoundsProperty, bounds);
        public static AbsoluteLayoutFlags GetLayoutFlags(BindableObject bindable) => (AbsoluteLayoutFlags)bindable.GetValue(LayoutFlagsProperty);
        public static void SetLayoutFlags(BindableObject bindable, AbsoluteLayoutFlags flags) => bindable.SetValue(LayoutFlagsProperty, flags);

        sealed class AbsoluteElementCollection : ElementCollection<View>, IAbsoluteList<View>
        {
            public AbsoluteElementCollection(AbsoluteLayout owner) : base(owner) { }
            public void Add(View view, Rectangle bounds, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None) { SetLayoutBounds(view, bounds); SetLayoutFlags(view, flags); base.Add(view); }
            public void Add(View view, Point position) => Add(view, new Rectangle(position.X, position.Y, AutoSize, AutoSize));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var c in Children.Where(c => c.IsVisible))
            {
                var b = GetLayoutBounds(c); var f = GetLayoutFlags(c); var r = c.Measure(width, height).Request;
                double w = b.Width < 0 ? r.Width : f.HasFlag(AbsoluteLayoutFlags.WidthProportional) ? b.Width * width : b.Width;
                double h = b.Height < 0 ? r.Height : f.HasFlag(AbsoluteLayoutFlags.HeightProportional) ? b.Height * height : b.Height;
                double cx = f.HasFlag(AbsoluteLayoutFlags.XProportional) ? (width - w) * b.X : b.X;
                double cy = f.HasFlag(AbsoluteLayoutFlags.YProportional) ? (height - h) * b.Y : b.Y;
                LayoutChildIntoBoundingRegion(c, new Rectangle(x + cx, y + cy, w, h));
            }
        }
    }

    public sealed class Constraint
    {
        Func<RelativeLayout, double> measure;
        internal double Compute(RelativeLayout layout) => measure(layout);
        public static Constraint Constant(double size) => new Constraint { measure = p => size };
        public static Constraint RelativeToParent(Func<RelativeLayout, double> measure) => new Constraint { measure = measure };
        public static Constraint RelativeToView(View view, Func<RelativeLayout, View, double> measure) => new Constraint { measure = p => measure(p, view) };
        public static Constraint FromExpression(Expression<Func<double>> expression) { var f = expression.Compile(); return new Constraint { measure = p => f() }; }
    }

    public interface IRelativeList<T> : IList<T> where T : View
    {
        void Add(T view, Expression<Func<Rectangle>> bounds);
        void Add(T view, Expression<Func<double>> x = null, Expression<Func<double>> y = null, Expression<Func<double>> width = null, Expression<Func<double>> height = null);
        void Add(T view, Constraint xConstraint = null, Constraint yConstraint = null, Constraint widthConstraint = null, Constraint heightConstraint = null);
    }

    public class RelativeLayout : Layout<View>
    {
        public static readonly BindableProperty XConstraintProperty = BindableProperty.CreateAttached("XConstraint", typeof(Constraint), typeof(RelativeLayout), null);
        public static readonly BindableProperty YConstraintProperty = BindableProperty.CreateAttached("YConstraint", typeof(Constraint), typeof(RelativeLayout), null);
        public static readonly BindableProperty WidthConstraintProperty = BindableProperty.CreateAttached("WidthConstraint", typeof(Constraint), typeof(RelativeLayout), null);
        public static readonly BindableProperty HeightConstraintProperty = BindableProperty.CreateAttached("HeightConstraint", typeof(Constraint), typeof(RelativeLayout), null);
        public new IRelativeList<View> Children => (IRelativeList<View>)base.Children;
        internal override IList<View> CreateChildren() => new RelativeElementCollection(this);
        public static Constraint GetXConstraint(BindableObject bindable) => (Constraint)bindable.GetValue(XConstraintProperty);
        public static void SetXConstraint(BindableObject bindable, Constraint value) => bindable.SetValue(XConstraintProperty, value);
        public static Constraint GetYConstraint(BindableObject bindable) => (Constraint)bindable.GetValue(YConstraintProperty);
        public static void SetYConstraint(BindableObject bindable, Constraint value) => bindable.SetValue(YConstraintProperty, value);
        public static Constraint GetWidthConstraint(BindableObject bindable) => (Constraint)bindable.GetValue(WidthConstraintProperty);
        public static void SetWidthConstraint(BindableObject bindable, Constraint value) => bindable.SetValue(WidthConstraintProperty, value);
        public static Constraint GetHeightConstraint(BindableObject bindable) => (Constraint)bindable.GetValue(HeightConstraintProperty);
        public static void SetHeightConstraint(BindableObject bindable, Constraint value) => bindable.SetValue(HeightConstraintProperty, value);

        sealed class RelativeElementCollection : ElementCollection<View>, IRelativeList<View>
        {
            public RelativeElementCollection(RelativeLayout owner) : base(owner) { }
            public void Add(View view, Expression<Func<Rectangle>> bounds)
            {
                var f = bounds.Compile();
                Add(view, Constraint.RelativeToParent(p => f().X), Constraint.RelativeToParent(p => f().Y), Constraint.RelativeToParent(p => f().Width), Constraint.RelativeToParent(p => f().Height));
            }
            public void Add(View view, Expression<Func<double>> x = null, Expression<Func<double>> y = null, Expression<Func<double>> width = null, Expression<Func<double>> height = null)
                => Add(view, x == null ? null : Constraint.FromExpression(x), y == null ? null : Constraint.FromExpression(y), width == null ? null : Constraint.FromExpression(width), height == null ? null : Constraint.FromExpression(height));
            public void Add(View view, Constraint xConstraint = null, Constraint yConstraint = null, Constraint widthConstraint = null, Constraint heightConstraint = null)
            {
                SetXConstraint(view, xConstraint); SetYConstraint(view, yConstraint); SetWidthConstraint(view, widthConstraint); SetHeightConstraint(view, heightConstraint);
                base.Add(view);
            }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var c in Children.Where(c => c.IsVisible))
            {
                var r = c.Measure(width, height).Request;
                LayoutChildIntoBoundingRegion(c, new Rectangle(GetXConstraint(c)?.Compute(this) ?? 0, GetYConstraint(c)?.Compute(this) ?? 0,
                    GetWidthConstraint(c)?.Compute(this) ?? r.Width, GetHeightConstraint(c)?.Compute(this) ?? r.Height));
            }
        }
    }

    public enum FlexDirection { Column, ColumnReverse, Row, RowReverse }
    public enum FlexWrap { NoWrap, Wrap, Reverse }
    public enum FlexJustify { Start = 1, Center, End, SpaceBetween, SpaceAround, SpaceEvenly }
    public enum FlexAlignItems { Stretch, Center, Start, End }
    public enum FlexAlignContent { Stretch, Center, Start, End, SpaceBetween, SpaceAround, SpaceEvenly }
    public enum FlexAlignSelf { Auto, Stretch, Center, Start, End }

    public class FlexLayout : Layout<View>
    {
        public static readonly BindableProperty DirectionProperty = BindableProperty.Create(nameof(Direction), typeof(FlexDirection), typeof(FlexLayout), FlexDirection.Row);
        public static readonly BindableProperty WrapProperty = BindableProperty.Create(nameof(Wrap), typeof(FlexWrap), typeof(FlexLayout), FlexWrap.NoWrap);
        public static readonly BindableProperty JustifyContentProperty = BindableProperty.Create(nameof(JustifyContent), typeof(FlexJustify), typeof(FlexLayout), FlexJustify.Start);
        public static readonly BindableProperty AlignItemsProperty = BindableProperty.Create(nameof(AlignItems), typeof(FlexAlignItems), typeof(FlexLayout), FlexAlignItems.Stretch);
        public static readonly BindableProperty AlignContentProperty = BindableProperty.Create(nameof(AlignContent), typeof(FlexAlignContent), typeof(FlexLayout), FlexAlignContent.Stretch);
        public static readonly BindableProperty GrowProperty = BindableProperty.CreateAttached("Grow", typeof(float), typeof(FlexLayout), 0f);
        public static readonly BindableProperty ShrinkProperty = BindableProperty.CreateAttached("Shrink", typeof(float), typeof(FlexLayout), 1f);
        public static readonly BindableProperty OrderProperty = BindableProperty.CreateAttached("Order", typeof(int), typeof(FlexLayout), 0);
        public static readonly BindableProperty AlignSelfProperty = BindableProperty.CreateAttached("AlignSelf", typeof(FlexAlignSelf), typeof(FlexLayout), FlexAlignSelf.Auto);
        public FlexDirection Direction { get => (FlexDirection)GetValue(DirectionProperty); set => SetValue(DirectionProperty, value); }
        public FlexWrap Wrap { get => (FlexWrap)GetValue(WrapProperty); set => SetValue(WrapProperty, value); }
        public FlexJustify JustifyContent { get => (FlexJustify)GetValue(JustifyContentProperty); set => SetValue(JustifyContentProperty, value); }
        public FlexAlignItems AlignItems { get => (FlexAlignItems)GetValue(AlignItemsProperty); set => SetValue(AlignItemsProperty, value); }
        public FlexAlignContent AlignContent { get => (FlexAlignContent)GetValue(AlignContentProperty); set => SetValue(AlignContentProperty, value); }
        public static float GetGrow(BindableObject b) => (float)b.GetValue(GrowProperty);
        public static void SetGrow(BindableObject b, float value) => b.SetValue(GrowProperty, value);
        public static float GetShrink(BindableObject b) => (float)b.GetValue(ShrinkProperty);
        public static void SetShrink(BindableObject b, float value) => b.SetValue(ShrinkProperty, value);
        public static int GetOrder(BindableObject b) => (int)b.GetValue(OrderProperty);
        public static void SetOrder(BindableObject b, int value) => b.SetValue(OrderProperty, value);
        public static FlexAlignSelf GetAlignSelf(BindableObject b) => (FlexAlignSelf)b.GetValue(AlignSelfProperty);
        public static void SetAlignSelf(BindableObject b, FlexAlignSelf value) => b.SetValue(AlignSelfProperty, value);
    }

    [ContentProperty("Content")]
    public class ContentView : TemplatedView
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), null,
            propertyChanged: (b, o, n) => ((ContentView)b).ReplaceChild((View)o, (View)n));
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class TemplatedView : Layout
    {
        internal void ReplaceChild(Element oldChild, Element newChild) { if (oldChild != null) RemoveLogicalChild(oldChild); if (newChild != null) AddLogicalChild(newChild); }
        protected override void LayoutChildren(double x, double y, double width, double height) => LayoutAll(x, y, width, height);
    }

    public class Frame : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Frame), Color.Default);
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(Frame), true);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(Frame), -1f);
        public Frame() { Padding = new Thickness(20); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        [Obsolete] public Color OutlineColor { get => BorderColor; set => BorderColor = value; }
        public bool HasShadow { get => (bool)GetValue(HasShadowProperty); set => SetValue(HasShadowProperty, value); }
        public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }

    public class ScrolledEventArgs : EventArgs
    {
        public ScrolledEventArgs(double x, double y) { ScrollX = x; ScrollY = y; }
        public double ScrollX { get; }
        public double ScrollY { get; }
    }

    [ContentProperty("Content")]
    public class ScrollView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ScrollView), null,
            propertyChanged: (b, o, n) => { var s = (ScrollView)b; if (o != null) s.RemoveLogicalChild((View)o); if (n != null) s.AddLogicalChild((View)n); });
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(ScrollOrientation), typeof(ScrollView), ScrollOrientation.Vertical);
        public static readonly BindableProperty HorizontalScrollBarVisibilityProperty = BindableProperty.Create(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollView), ScrollBarVisibility.Default);
        public static readonly BindableProperty VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollView), ScrollBarVisibility.Default);
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public ScrollOrientation Orientation { get => (ScrollOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); set => SetValue(HorizontalScrollBarVisibilityProperty, value); }
        public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
        public double ScrollX { get; private set; }
        public double ScrollY { get; private set; }
        public event EventHandler<ScrolledEventArgs> Scrolled;

        public Task ScrollToAsync(double x, double y, bool animated)
        {
            ScrollX = x; ScrollY = y;
            Scrolled?.Invoke(this, new ScrolledEventArgs(x, y));
            return Task.CompletedTask;
        }

        public Task ScrollToAsync(Element element, ScrollToPosition position, bool animated)
            => element is VisualElement v ? ScrollToAsync(v.X, v.Y, animated) : Task.CompletedTask;

        protected override void LayoutChildren(double x, double y, double width, double height) => LayoutAll(x, y, width, height);
    }
}
