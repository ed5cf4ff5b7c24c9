/*
 * Carries a switch's old and new values, nullable so an unset state can be passed, along with a
 * free-form ExtendedState string.
 */
namespace RalreLia.CustomRenderers
{
    public class ExtendedSwitchStateChangedEventArgs
    {
        bool? _NewValue;
        bool? _OldValue;
        string _ExtendedState;

        public bool? NewValue
        {
            get { return _NewValue; }
            set { _NewValue = value; }
        }

        public bool? OldValue
        {
            get { return _OldValue; }
            set { _OldValue = value; }
        }

        public string ExtendedState
        {
            get { return _ExtendedState; }
            set { _ExtendedState = value; }
        }
    }
}
