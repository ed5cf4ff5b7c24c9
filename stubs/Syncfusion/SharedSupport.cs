// Stand-in: Syncfusion SfSwitch's state-changed event arguments (for the switch converters).
using System;

namespace Syncfusion.XForms.Buttons
{
    public class SwitchStateChangedEventArgs : EventArgs
    {
        public bool? NewValue { get; set; }
        public bool? OldValue { get; set; }
    }
}
