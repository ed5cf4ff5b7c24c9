// Stand-in for Syncfusion.XForms.Buttons written for this project: SfButton, SfCheckBox, SfRadioButton/SfRadioGroup as Forms controls.
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(bool? isChecked) { IsChecked = isChecked; }
        public bool? IsChecked { get; }
        public bool? NewValue => IsChecked;
    }

    public class SfButton : Button { }

    public class SfCheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).OnStateChanged((bool?)n));
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfCheckBox), null);
        public static readonly BindableProperty StateChangedCommandProperty = BindableProperty.Create(nameof(StateChangedCommand), typeof(ICommand), typeof(SfCheckBox), null);

        public event EventHandler<StateChangedEventArgs> StateChanged;
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ICommand StateChangedCommand { get => (ICommand)GetValue(StateChangedCommandProperty); set => SetValue(StateChangedCommandProperty, value); }

        protected virtual void OnStateChanged(bool? value)
        {
            var e = new StateChangedEventArgs(value);
            StateChanged?.Invoke(this, e);
            if (StateChangedCommand?.CanExecute(e) == true) StateChangedCommand.Execute(e);
        }
    }

    public class SfRadioButton : SfCheckBox
    {
        public string GroupKey { get; set; }
        protected override void OnStateChanged(bool? value)
        {
            if (value == true && Parent is SfRadioGroup g)
                foreach (var other in g.Children.OfType<SfRadioButton>().Where(r => r != this)) other.IsChecked = false;
            base.OnStateChanged(value);
        }
    }

    /// <summary>Radio buttons placed in it are exclusive.</summary>
    public class SfRadioGroup : StackLayout { }
}
