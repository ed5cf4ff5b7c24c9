/*
 * Extends SYMEREXResponse with a bool field and an untyped object field, each paired with a
 * write-only property. One constructor takes no arguments and the other takes a bool.
 */
namespace RalreLia.Authentication
{
    public class ContactInfoUpdateMessage : SYMEREXResponse
    {
        bool exitToOverview;

        object objectData;

        public bool ExitToOverview
        {
            set
            {
            }
        }

        public object ObjectData
        {
            set
            {
            }
        }

        public ContactInfoUpdateMessage()
        {
        }

        public ContactInfoUpdateMessage(bool bData)
        {
        }
    }
}
