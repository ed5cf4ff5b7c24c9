namespace RalreLia.CustomRenderers
{
    public class ExtendedSwitchStateChangedEventArgs
    {
        bool? _NewValue;
        bool? _OldValue;
        string _ExtendedState;

        public bool? NewValue
        {
            set { _NewValue = value; }
        }

        public bool? OldValue
        {
            set { _OldValue = value; }
        }

        public string ExtendedState
        {
            set { _ExtendedState = value; }
        }
    }
}
