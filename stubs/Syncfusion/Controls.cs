// Stand-in for Syncfusion's SfCalendar, SfTabView, SfComboBox (and the chart, drawer namespaces) written for this project, as plain Forms views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.SfCalendar.XForms
{
    public class MonthCellLoadedEventArgs : EventArgs
    {
        public MonthCellLoadedEventArgs(DateTime date) { Date = date; }
        public DateTime Date { get; }
        public bool IsDisabled { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(DateTime? date) { Calendar = date; }
        public DateTime? Calendar { get; }
    }

    public class SfCalendar : View
    {
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(SfCalendar), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCalendar)b).SelectionChanged?.Invoke(b, new SelectionChangedEventArgs((DateTime?)n)));
        public event EventHandler<MonthCellLoadedEventArgs> MonthCellLoaded;
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public DateTime? SelectedDate { get => (DateTime?)GetValue(SelectedDateProperty); set => SetValue(SelectedDateProperty, value); }
        public DateTime MinDate { get; set; } = DateTime.MinValue;
        public DateTime MaxDate { get; set; } = DateTime.MaxValue;

        /// <summary>Whether a day can be chosen: within Min/MaxDate and not disabled by a MonthCellLoaded handler.</summary>
        public bool IsSelectable(DateTime date)
        {
            if (date.Date < MinDate.Date || date.Date > MaxDate.Date) return false;
            var e = new MonthCellLoadedEventArgs(date.Date);
            MonthCellLoaded?.Invoke(this, e);
            return !e.IsDisabled;
        }

        /// <summary>A tap on a day: selects it if it can be chosen.</summary>
        public bool Select(DateTime date)
        {
            if (!IsSelectable(date)) return false;
            SelectedDate = date.Date;
            return true;
        }
    }
}

namespace Syncfusion.XForms.TabView
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(int index, string name) { Index = index; Name = name; }
        public int Index { get; }
        public string Name { get; }
    }

    public class SfTabItem : View
    {
        public string Title { get; set; }
        public View Content { get; set; }
    }

    public class SfTabView : Layout<View>
    {
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfTabView), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => { var t = (SfTabView)b; var i = (int)n; t.SelectionChanged?.Invoke(t, new SelectionChangedEventArgs(i, i < t.Items.Count ? t.Items[i].Title : null)); });
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public IList<SfTabItem> Items { get; } = new List<SfTabItem>();
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
    }
}

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object value) { Value = value; }
        public object Value { get; }
    }

    public class SfComboBox : View
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfComboBox)b).SelectionChanged?.Invoke(b, new SelectionChangedEventArgs(n)));
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public IEnumerable DataSource { get; set; }
        public string DisplayMemberPath { get; set; }
        public string Watermark { get; set; }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
    }
}

namespace Syncfusion.SfChart.XForms
{
    public class SfChart : View { }
}

namespace Syncfusion.SfNavigationDrawer.XForms
{
    public class SfNavigationDrawer : View { }
}

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey) { }
    }
}
