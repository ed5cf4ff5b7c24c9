// Stand-in for Syncfusion's SfListView and DataSource written for this project: a Forms items view with selection, tap and grouping by a property.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Syncfusion.DataSource;
using Xamarin.Forms;

namespace Syncfusion.DataSource
{
    public class GroupDescriptor { public string PropertyName { get; set; } }

    public class DataSource
    {
        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptor>();
    }
}

namespace Syncfusion.DataSource.Extensions
{
    public class GroupResult
    {
        public GroupResult(object key, IEnumerable items) { Key = key; Items = items; }
        public object Key { get; }
        public IEnumerable Items { get; }
        public int Count => Items.Cast<object>().Count();
    }
}

namespace Syncfusion.ListView.XForms
{
    using Syncfusion.DataSource.Extensions;

    public enum AutoFitMode { None, Height, DynamicHeight }
    public enum SelectionMode { None, Single, Multiple, SingleDeselect }
    public enum LoadMoreOption { None, Manual, Auto, AutoOnScroll }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(IList<object> added, IList<object> removed) { AddedItems = added; RemovedItems = removed; }
        public IList<object> AddedItems { get; }
        public IList<object> RemovedItems { get; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object itemData, int position) { ItemData = itemData; Position = position; }
        public object ItemData { get; }
        public int Position { get; }
        public bool Handled { get; set; }
    }

    /// <summary>A list of templated rows; grouped by DataSource's first GroupDescriptor (a header row per group).</summary>
    public class SfListView : ItemsView
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay);
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Single);
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(SfListView), null);
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(SfListView), null);

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }
        public ICommand SelectionChangedCommand { get => (ICommand)GetValue(SelectionChangedCommandProperty); set => SetValue(SelectionChangedCommandProperty, value); }
        public double ItemSize { get; set; }
        public AutoFitMode AutoFitMode { get; set; }
        public bool IsStickyGroupHeader { get; set; }
        public LoadMoreOption LoadMoreOption { get; set; }
        public DataTemplate GroupHeaderTemplate { get; set; }
        public Syncfusion.DataSource.DataSource DataSource { get; set; } = new Syncfusion.DataSource.DataSource();

        /// <summary>The groups of ItemsSource by the first GroupDescriptor (empty when not grouped).</summary>
        public IReadOnlyList<GroupResult> Groups
        {
            get
            {
                var by = DataSource?.GroupDescriptors.FirstOrDefault()?.PropertyName;
                if (by == null || ItemsSource == null) return new GroupResult[0];
                return ItemsSource.Cast<object>().GroupBy(i => i?.GetType().GetProperty(by)?.GetValue(i)).Select(g => new GroupResult(g.Key, g.ToList())).ToList();
            }
        }

        public void NotifyDataSourceChanged() => Rebuild();
        public void RefreshView() => Rebuild();

        /// <summary>A tap on row <paramref name="index"/>: raises ItemTapped and TapCommand, then selects the item as SelectionMode says.</summary>
        public void NotifyItemTapped(int index)
        {
            var item = ItemViews[index].BindingContext;
            var e = new ItemTappedEventArgs(item, index);
            ItemTapped?.Invoke(this, e);
            if (TapCommand?.CanExecute(e) == true) TapCommand.Execute(e);
            if (e.Handled || SelectionMode == SelectionMode.None) return;
            var old = SelectedItem;
            if (SelectionMode == SelectionMode.SingleDeselect && Equals(old, item)) item = null;
            if (Equals(old, item)) return;
            SelectedItem = item;
            var args = new ItemSelectionChangedEventArgs(item == null ? new List<object>() : new List<object> { item }, old == null ? new List<object>() : new List<object> { old });
            SelectionChanged?.Invoke(this, args);
            if (SelectionChangedCommand?.CanExecute(args) == true) SelectionChangedCommand.Execute(args);
        }
    }
}
