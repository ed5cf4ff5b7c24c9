// Stand-in: Syncfusion SfSwitch's state-changed event arguments (issue 23: the switch converters).
using System;

namespace Syncfusion.XForms.Buttons
{
    public class SwitchStateChangedEventArgs : EventArgs
    {
        public bool? NewValue { get; set; }
        public bool? OldValue { get; set; }
    }
}
