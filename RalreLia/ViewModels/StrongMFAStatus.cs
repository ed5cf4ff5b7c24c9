/*
 * Holds a message, an effective date-time and a StrongMFAState in private fields that are set
 * through write-only properties.
 */
namespace RalreLia.ViewModels
{
    public partial class StrongMFAStatus
    {
        string message;
        string effectiveDateTime;
        StrongMFAState state;

        public string Message
        {
            set { message = value; }
        }

        public string EffectiveDateTime
        {
            set { effectiveDateTime = value; }
        }

        public StrongMFAState State
        {
            set { state = value; }
        }
    }
}
