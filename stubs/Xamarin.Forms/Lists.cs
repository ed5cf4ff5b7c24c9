// Stand-in for Xamarin.Forms written for this project: data templates, cells, ListView, CollectionView and TableView with materialised rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class ElementTemplate
    {
        internal ElementTemplate() { }
        internal ElementTemplate(Func<object> loadTemplate) { LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate)); }
        public Func<object> LoadTemplate { get; set; }
        public object CreateContent()
        {
            if (LoadTemplate == null) throw new InvalidOperationException("LoadTemplate should not be null");
            if (this is DataTemplateSelector) throw new InvalidOperationException("Cannot call CreateContent directly on a DataTemplateSelector");
            var item = LoadTemplate();
            if (this is DataTemplate dt && item is BindableObject b) dt.ApplyTo(b);
            return item;
        }
    }

    public class DataTemplate : ElementTemplate
    {
        public DataTemplate() { }
        public DataTemplate(Type type) : base(() => Activator.CreateInstance(type)) { }
        public DataTemplate(Func<object> loadTemplate) : base(loadTemplate) { }
        public IDictionary<BindableProperty, BindingBase> Bindings { get; } = new Dictionary<BindableProperty, BindingBase>();
        public IDictionary<BindableProperty, object> Values { get; } = new Dictionary<BindableProperty, object>();
        public void SetBinding(BindableProperty property, BindingBase binding) { Values.Remove(property); Bindings[property] = binding; }
        public void SetValue(BindableProperty property, object value) { Bindings.Remove(property); Values[property] = value; }
        internal void ApplyTo(BindableObject b)
        {
            foreach (var kv in Values) b.SetValue(kv.Key, kv.Value);
            foreach (var kv in Bindings) b.SetBinding(kv.Key, kv.Value);
        }
        internal DataTemplate Resolve(object item, BindableObject container) => this is DataTemplateSelector s ? s.SelectTemplate(item, container) : this;
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var t = OnSelectTemplate(item, container);
            if (t is DataTemplateSelector) throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            return t;
        }
        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    public class ControlTemplate : ElementTemplate
    {
        public ControlTemplate(Type type) : base(() => Activator.CreateInstance(type)) { }
        public ControlTemplate(Func<object> createTemplate) : base(createTemplate) { }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item, int itemIndex) { Group = group; Item = item; ItemIndex = itemIndex; }
        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex) { SelectedItem = selectedItem; SelectedItemIndex = selectedItemIndex; }
        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public sealed class ItemVisibilityEventArgs : EventArgs
    {
        public ItemVisibilityEventArgs(object item, int itemIndex) { Item = item; ItemIndex = itemIndex; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class MenuItem : Element
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MenuItem), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MenuItem), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(MenuItem), null);
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(MenuItem), null);
        public static readonly BindableProperty IsDestructiveProperty = BindableProperty.Create(nameof(IsDestructive), typeof(bool), typeof(MenuItem), false);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(MenuItem), true);
        public event EventHandler Clicked;
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public ImageSource IconImageSource { get => (ImageSource)GetValue(IconImageSourceProperty); set => SetValue(IconImageSourceProperty, value); }
        [Obsolete] public FileImageSource Icon { get => IconImageSource as FileImageSource; set => IconImageSource = value; }
        public bool IsDestructive { get => (bool)GetValue(IsDestructiveProperty); set => SetValue(IsDestructiveProperty, value); }
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        /// <summary>What a tap on the item does: raises Clicked and runs the command.</summary>
        public void Activate()
        {
            if (!IsEnabled) return;
            Clicked?.Invoke(this, EventArgs.Empty);
            CommandHelper.Execute(Command, CommandParameter);
        }
    }

    public enum ToolbarItemOrder { Default, Primary, Secondary }

    public class ToolbarItem : MenuItem
    {
        public ToolbarItem() { }
        public ToolbarItem(string name, string icon, Action activated, ToolbarItemOrder order = ToolbarItemOrder.Default, int priority = 0)
        {
            Text = name; if (!string.IsNullOrEmpty(icon)) IconImageSource = icon; Order = order; Priority = priority;
            if (activated != null) Clicked += (s, e) => activated();
        }
        public ToolbarItemOrder Order { get; set; }
        public int Priority { get; set; }
        [Obsolete] public string Name { get => Text; set => Text = value; }
    }

    public abstract class Cell : Element
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(Cell), true);
        public const int DefaultCellHeight = 40;
        public event EventHandler Tapped;
        public event EventHandler Appearing;
        public event EventHandler Disappearing;
        public event EventHandler ForceUpdateSizeRequested;
        public IList<MenuItem> ContextActions { get; } = new ObservableCollection<MenuItem>();
        public bool HasContextActions => ContextActions.Count > 0;
        public double Height { get; set; } = -1;
        public double RenderHeight => Height > 0 ? Height : DefaultCellHeight;
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public void ForceUpdateSize() => ForceUpdateSizeRequested?.Invoke(this, EventArgs.Empty);
        protected internal virtual void OnTapped() => Tapped?.Invoke(this, EventArgs.Empty);
        protected virtual void OnAppearing() => Appearing?.Invoke(this, EventArgs.Empty);
        protected virtual void OnDisappearing() => Disappearing?.Invoke(this, EventArgs.Empty);
        /// <summary>What a tap on the cell does (cells outside lists; rows use ListView.NotifyRowTapped).</summary>
        public void SendTapped() { if (IsEnabled) OnTapped(); }
        public void SendAppearing() => OnAppearing();
        public void SendDisappearing() => OnDisappearing();
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var m in ContextActions) SetInheritedBindingContext(m, BindingContext);
        }
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        View view;
        public View View
        {
            get => view;
            set
            {
                if (view == value) return;
                OnPropertyChanging();
                if (view != null) RemoveLogicalChild(view);
                view = value;
                if (view != null) AddLogicalChild(view);
                OnPropertyChanged();
            }
        }
    }

    public class TextCell : Cell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCell), null);
        public static readonly BindableProperty DetailProperty = BindableProperty.Create(nameof(Detail), typeof(string), typeof(TextCell), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty DetailColorProperty = BindableProperty.Create(nameof(DetailColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TextCell), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TextCell), null);
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Detail { get => (string)GetValue(DetailProperty); set => SetValue(DetailProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color DetailColor { get => (Color)GetValue(DetailColorProperty); set => SetValue(DetailColorProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        protected internal override void OnTapped() { base.OnTapped(); CommandHelper.Execute(Command, CommandParameter); }
    }

    public class ImageCell : TextCell
    {
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(ImageCell), null);
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
    }

    public class SwitchCell : Cell
    {
        public static readonly BindableProperty OnProperty = BindableProperty.Create(nameof(On), typeof(bool), typeof(SwitchCell), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => { var c = (SwitchCell)b; c.OnChanged?.Invoke(c, new ToggledEventArgs((bool)n)); });
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SwitchCell), null);
        public static readonly BindableProperty OnColorProperty = BindableProperty.Create(nameof(OnColor), typeof(Color), typeof(SwitchCell), Color.Default);
        public event EventHandler<ToggledEventArgs> OnChanged;
        public bool On { get => (bool)GetValue(OnProperty); set => SetValue(OnProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color OnColor { get => (Color)GetValue(OnColorProperty); set => SetValue(OnColorProperty, value); }
    }

    public class EntryCell : Cell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(EntryCell), null, BindingMode.TwoWay);
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(EntryCell), null);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(EntryCell), null);
        public static readonly BindableProperty LabelColorProperty = BindableProperty.Create(nameof(LabelColor), typeof(Color), typeof(EntryCell), Color.Default);
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(EntryCell), Keyboard.Default);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(EntryCell), TextAlignment.Start);
        public event EventHandler Completed;
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color LabelColor { get => (Color)GetValue(LabelColorProperty); set => SetValue(LabelColorProperty, value); }
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public void SendCompleted() => Completed?.Invoke(this, EventArgs.Empty);
    }

    public enum ListViewCachingStrategy { RetainElement = 0, RecycleElement = 1, RecycleElementAndDataTemplate = 3 }
    public enum ListViewSelectionMode { None, Single }
    public enum SeparatorVisibility { Default, None }

    // Keeps one row element per item of an items source, following collection changes.
    sealed class RowMaterializer<TRow> where TRow : Element
    {
        readonly Element owner;
        readonly Func<object, object, TRow> createRow;
        readonly Func<object, TRow> createHeader;
        readonly Action<TRow, object, int, bool> visibility;
        readonly List<INotifyCollectionChanged> watched = new List<INotifyCollectionChanged>();
        public readonly List<TRow> Rows = new List<TRow>();
        public readonly List<object> RowGroups = new List<object>();
        public int FirstIndex;

        public RowMaterializer(Element owner, Func<object, object, TRow> createRow, Func<object, TRow> createHeader, Action<TRow, object, int, bool> visibility)
        { this.owner = owner; this.createRow = createRow; this.createHeader = createHeader; this.visibility = visibility; }

        public IEnumerable Source;
        public bool Grouped;

        public void Rebuild()
        {
            foreach (var w in watched) w.CollectionChanged -= OnChanged;
            watched.Clear();
            for (int i = 0; i < Rows.Count; i++) visibility(Rows[i], Rows[i].BindingContext, i, false);
            foreach (var e in owner.LogicalChildren.Where(c => c is TRow).ToList()) owner.RemoveLogicalChild(e);
            Rows.Clear(); RowGroups.Clear();
            if (Source is INotifyCollectionChanged n) { n.CollectionChanged += OnChanged; watched.Add(n); }
            if (Source == null) return;
            int at = FirstIndex;
            foreach (var item in Source.Cast<object>().ToList())
            {
                if (Grouped && item is IEnumerable group && !(item is string))
                {
                    if (group is INotifyCollectionChanged gn) { gn.CollectionChanged += OnChanged; watched.Add(gn); }
                    var header = createHeader(item);
                    if (header != null) owner.AddLogicalChild(header, at++);
                    foreach (var child in group.Cast<object>().ToList()) AddRow(child, item, Rows.Count, at++);
                }
                else AddRow(item, null, Rows.Count, at++);
            }
        }

        void AddRow(object item, object group, int index, int logicalIndex)
        {
            var row = createRow(item, group);
            Rows.Insert(index, row); RowGroups.Insert(index, group);
            owner.AddLogicalChild(row, logicalIndex);
            visibility(row, item, index, true);
        }

        void OnChanged(object sender, NotifyCollectionChangedEventArgs e) => Device.RunOnMainThreadOrPost(() => Apply(sender, e));

        void Apply(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!Grouped && sender == Source && e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex >= 0 && e.NewStartingIndex <= Rows.Count)
            {
                int i = e.NewStartingIndex;
                foreach (var item in e.NewItems) { AddRow(item, null, i, FirstIndex + i); i++; }
                return;
            }
            if (!Grouped && sender == Source && e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex >= 0 && e.OldStartingIndex + e.OldItems.Count <= Rows.Count)
            {
                for (int k = 0; k < e.OldItems.Count; k++)
                {
                    var row = Rows[e.OldStartingIndex];
                    Rows.RemoveAt(e.OldStartingIndex); RowGroups.RemoveAt(e.OldStartingIndex);
                    owner.RemoveLogicalChild(row);
                    visibility(row, row.BindingContext, e.OldStartingIndex, false);
                }
                return;
            }
            Rebuild();
        }
    }

    public class ListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
            propertyChanged: (b, o, n) => ((ListView)b).OnSelectedItemChanged(n));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ListViewSelectionMode), typeof(ListView), ListViewSelectionMode.Single);
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);
        public static readonly BindableProperty IsGroupingEnabledProperty = BindableProperty.Create(nameof(IsGroupingEnabled), typeof(bool), typeof(ListView), false,
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty GroupHeaderTemplateProperty = BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).ResetHeaderFooter());
        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).ResetHeaderFooter());
        public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).ResetHeaderFooter());
        public static readonly BindableProperty FooterTemplateProperty = BindableProperty.Create(nameof(FooterTemplate), typeof(DataTemplate), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).ResetHeaderFooter());
        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility), typeof(SeparatorVisibility), typeof(ListView), SeparatorVisibility.Default);
        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(ListView), Color.Default);
        public static readonly BindableProperty IsPullToRefreshEnabledProperty = BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(ListView), false, BindingMode.TwoWay);
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(ListView), null);
        public static readonly BindableProperty RefreshControlColorProperty = BindableProperty.Create(nameof(RefreshControlColor), typeof(Color), typeof(ListView), Color.Default);

        readonly RowMaterializer<Cell> rows;
        Element headerElement, footerElement;

        public ListView() : this(ListViewCachingStrategy.RetainElement) { }
        public ListView(ListViewCachingStrategy cachingStrategy)
        {
            CachingStrategy = cachingStrategy;
            rows = new RowMaterializer<Cell>(this, CreateCell, CreateGroupHeader, (c, item, i, shown) =>
            {
                if (shown) { c.SendAppearing(); ItemAppearing?.Invoke(this, new ItemVisibilityEventArgs(item, i)); }
                else { c.SendDisappearing(); ItemDisappearing?.Invoke(this, new ItemVisibilityEventArgs(item, i)); }
            });
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler<ItemVisibilityEventArgs> ItemAppearing;
        public event EventHandler<ItemVisibilityEventArgs> ItemDisappearing;
        public event EventHandler Refreshing;
        public event EventHandler<ScrolledEventArgs> Scrolled;

        public ListViewCachingStrategy CachingStrategy { get; }
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ListViewSelectionMode SelectionMode { get => (ListViewSelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public bool HasUnevenRows { get => (bool)GetValue(HasUnevenRowsProperty); set => SetValue(HasUnevenRowsProperty, value); }
        public int RowHeight { get => (int)GetValue(RowHeightProperty); set => SetValue(RowHeightProperty, value); }
        public bool IsGroupingEnabled { get => (bool)GetValue(IsGroupingEnabledProperty); set => SetValue(IsGroupingEnabledProperty, value); }
        public DataTemplate GroupHeaderTemplate { get => (DataTemplate)GetValue(GroupHeaderTemplateProperty); set => SetValue(GroupHeaderTemplateProperty, value); }
        public BindingBase GroupDisplayBinding { get; set; }
        public BindingBase GroupShortNameBinding { get; set; }
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public object Footer { get => GetValue(FooterProperty); set => SetValue(FooterProperty, value); }
        public DataTemplate FooterTemplate { get => (DataTemplate)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }
        public SeparatorVisibility SeparatorVisibility { get => (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); set => SetValue(SeparatorVisibilityProperty, value); }
        public Color SeparatorColor { get => (Color)GetValue(SeparatorColorProperty); set => SetValue(SeparatorColorProperty, value); }
        public bool IsPullToRefreshEnabled { get => (bool)GetValue(IsPullToRefreshEnabledProperty); set => SetValue(IsPullToRefreshEnabledProperty, value); }
        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
        public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
        public Color RefreshControlColor { get => (Color)GetValue(RefreshControlColorProperty); set => SetValue(RefreshControlColorProperty, value); }

        /// <summary>The materialised item rows, in order (group headers excluded).</summary>
        public IReadOnlyList<Cell> ItemCells => rows.Rows;
        public Element HeaderElement => headerElement;
        public Element FooterElement => footerElement;

        void Rebuild() { rows.Source = ItemsSource; rows.Grouped = IsGroupingEnabled; rows.FirstIndex = headerElement == null ? 0 : 1; rows.Rebuild(); }

        Cell CreateCell(object item, object group)
        {
            var template = ItemTemplate?.Resolve(item, this);
            var content = template?.CreateContent();
            var cell = content as Cell ?? (content is View v ? new ViewCell { View = v } : new TextCell { Text = item?.ToString() });
            cell.BindingContext = item;
            return cell;
        }

        Cell CreateGroupHeader(object group)
        {
            Cell cell;
            if (GroupHeaderTemplate != null) cell = GroupHeaderTemplate.Resolve(group, this)?.CreateContent() as Cell;
            else if (GroupDisplayBinding != null) cell = new TextCell { Text = BindingEvaluator.Evaluate(GroupDisplayBinding, group)?.ToString() };
            else return null;
            if (cell != null) cell.BindingContext = group;
            return cell;
        }

        void ResetHeaderFooter()
        {
            if (headerElement != null) RemoveLogicalChild(headerElement);
            if (footerElement != null) RemoveLogicalChild(footerElement);
            headerElement = Make(Header, HeaderTemplate);
            footerElement = Make(Footer, FooterTemplate);
            if (headerElement != null) AddLogicalChild(headerElement, 0);
            if (footerElement != null) AddLogicalChild(footerElement);
            rows.FirstIndex = headerElement == null ? 0 : 1;
        }

        static Element Make(object data, DataTemplate template)
        {
            if (data == null) return null;
            if (data is Element e && template == null) return e;
            if (template?.CreateContent() is View v) { v.BindingContext = data; return v; }
            return new Label { Text = data.ToString() };
        }

        void OnSelectedItemChanged(object item)
        {
            int index = item == null ? -1 : rows.Rows.FindIndex(c => Equals(c.BindingContext, item));
            ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(item, index));
        }

        /// <summary>What a tap on row <paramref name="index"/> does: selects it, taps the cell, raises ItemTapped.</summary>
        public void NotifyRowTapped(int index)
        {
            if (index < 0 || index >= rows.Rows.Count) throw new ArgumentOutOfRangeException(nameof(index));
            var cell = rows.Rows[index];
            var item = cell.BindingContext;
            if (SelectionMode != ListViewSelectionMode.None) SetValueCore(SelectedItemProperty, item, false);
            if (cell.IsEnabled) cell.SendTapped();
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(rows.RowGroups[index], item, index));
        }

        public void BeginRefresh() { IsRefreshing = true; SendRefreshing(); }
        public void EndRefresh() => IsRefreshing = false;
        public void SendRefreshing()
        {
            CommandHelper.Execute(RefreshCommand, null);
            Refreshing?.Invoke(this, EventArgs.Empty);
        }
        public void ScrollTo(object item, ScrollToPosition position, bool animated) => Scrolled?.Invoke(this, new ScrolledEventArgs(0, Math.Max(0, rows.Rows.FindIndex(c => Equals(c.BindingContext, item)))));
        public void ScrollTo(object item, object group, ScrollToPosition position, bool animated) => ScrollTo(item, position, animated);
    }

    public enum SelectionMode { None, Single, Multiple }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IReadOnlyList<object> previousSelection, IReadOnlyList<object> currentSelection) { PreviousSelection = previousSelection; CurrentSelection = currentSelection; }
        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    public class ItemsView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), null,
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView), null,
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty EmptyViewProperty = BindableProperty.Create(nameof(EmptyView), typeof(object), typeof(ItemsView), null);
        public static readonly BindableProperty RemainingItemsThresholdProperty = BindableProperty.Create(nameof(RemainingItemsThreshold), typeof(int), typeof(ItemsView), -1);
        readonly RowMaterializer<View> rows;
        internal ItemsView()
        {
            rows = new RowMaterializer<View>(this, (item, group) =>
            {
                var v = ItemTemplate?.Resolve(item, this)?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                v.BindingContext = item;
                return v;
            }, g => null, (v, item, i, shown) => { });
        }
        public event EventHandler RemainingItemsThresholdReached;
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object EmptyView { get => GetValue(EmptyViewProperty); set => SetValue(EmptyViewProperty, value); }
        public int RemainingItemsThreshold { get => (int)GetValue(RemainingItemsThresholdProperty); set => SetValue(RemainingItemsThresholdProperty, value); }
        /// <summary>The materialised item views, in order.</summary>
        public IReadOnlyList<View> ItemViews => rows.Rows;
        internal void Rebuild() { rows.Source = ItemsSource; rows.Rebuild(); }
        public void SendRemainingItemsThresholdReached() => RemainingItemsThresholdReached?.Invoke(this, EventArgs.Empty);
        public void ScrollTo(object item, object group = null, ScrollToPosition position = ScrollToPosition.MakeVisible, bool animate = true) { }
        public void ScrollTo(int index, int groupIndex = -1, ScrollToPosition position = ScrollToPosition.MakeVisible, bool animate = true) { }
    }

    public class CollectionView : ItemsView
    {
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(CollectionView), SelectionMode.None);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CollectionView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CollectionView)b).OnSelectionChanged(o == null ? new object[0] : new[] { o }, n == null ? new object[0] : new[] { n }));
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(CollectionView), null);
        public static readonly BindableProperty SelectionChangedCommandParameterProperty = BindableProperty.Create(nameof(SelectionChangedCommandParameter), typeof(object), typeof(CollectionView), null);
        public static readonly BindableProperty IsGroupedProperty = BindableProperty.Create(nameof(IsGrouped), typeof(bool), typeof(CollectionView), false);
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public IList<object> SelectedItems { get; } = new List<object>();
        public ICommand SelectionChangedCommand { get => (ICommand)GetValue(SelectionChangedCommandProperty); set => SetValue(SelectionChangedCommandProperty, value); }
        public object SelectionChangedCommandParameter { get => GetValue(SelectionChangedCommandParameterProperty); set => SetValue(SelectionChangedCommandParameterProperty, value); }
        public bool IsGrouped { get => (bool)GetValue(IsGroupedProperty); set => SetValue(IsGroupedProperty, value); }
        public DataTemplate GroupHeaderTemplate { get; set; }
        public object ItemsLayout { get; set; }
        public ItemSizingStrategy ItemSizingStrategy { get; set; }

        void OnSelectionChanged(IReadOnlyList<object> previous, IReadOnlyList<object> current)
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(previous, current));
            CommandHelper.Execute(SelectionChangedCommand, SelectionChangedCommandParameter);
        }

        /// <summary>What a tap on item <paramref name="index"/> does: selects it (per SelectionMode).</summary>
        public void NotifyItemTapped(int index)
        {
            var item = ItemViews[index].BindingContext;
            if (SelectionMode == SelectionMode.Single) SelectedItem = item;
            else if (SelectionMode == SelectionMode.Multiple)
            {
                var previous = SelectedItems.ToList();
                if (!SelectedItems.Remove(item)) SelectedItems.Add(item);
                OnSelectionChanged(previous, SelectedItems.ToList());
            }
        }
    }

    public enum ItemSizingStrategy { MeasureAllItems, MeasureFirstItem }

    public abstract class TableSectionBase : BindableObject
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(TableSectionBase), null);
        protected TableSectionBase() { }
        protected TableSectionBase(string title) { Title = title; }
        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    }

    public abstract class TableSectionBase<T> : TableSectionBase, IList<T>, INotifyCollectionChanged where T : BindableObject
    {
        readonly ObservableCollection<T> children = new ObservableCollection<T>();
        protected TableSectionBase() { children.CollectionChanged += (s, e) => CollectionChanged?.Invoke(this, e); }
        protected TableSectionBase(string title) : this() { Title = title; }
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public T this[int index] { get => children[index]; set => children[index] = value; }
        public int Count => children.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => children.Add(item);
        public void Add(IEnumerable<T> items) { foreach (var i in items) children.Add(i); }
        public void Clear() => children.Clear();
        public bool Contains(T item) => children.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => children.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => children.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public int IndexOf(T item) => children.IndexOf(item);
        public void Insert(int index, T item) => children.Insert(index, item);
        public bool Remove(T item) => children.Remove(item);
        public void RemoveAt(int index) => children.RemoveAt(index);
        protected override void OnBindingContextChanged() { base.OnBindingContextChanged(); foreach (var c in children) SetInheritedBindingContext(c, BindingContext); }
    }

    public sealed class TableSection : TableSectionBase<Cell> { public TableSection() { } public TableSection(string title) : base(title) { } }
    public sealed class TableRoot : TableSectionBase<TableSection> { public TableRoot() { } public TableRoot(string title) : base(title) { } }
    public enum TableIntent { Menu, Settings, Form, Data }

    [ContentProperty("Root")]
    public class TableView : View
    {
        TableRoot root;
        public TableView() : this(null) { }
        public TableView(TableRoot root) { Root = root ?? new TableRoot(); }
        public TableIntent Intent { get; set; } = TableIntent.Data;
        public bool HasUnevenRows { get; set; }
        public int RowHeight { get; set; } = -1;
        public TableRoot Root
        {
            get => root;
            set
            {
                if (root != null) root.CollectionChanged -= OnRootChanged;
                root = value;
                if (root != null) root.CollectionChanged += OnRootChanged;
                OnRootChanged(null, null);
            }
        }

        void OnRootChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ClearLogicalChildren();
            if (root == null) return;
            foreach (var section in root)
            {
                section.CollectionChanged -= OnRootChanged;
                section.CollectionChanged += OnRootChanged;
                foreach (var cell in section) AddLogicalChild(cell);
            }
        }
    }
}
