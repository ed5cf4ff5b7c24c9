/*
 * Declares a settings type exposing a write-only user name property.
 */
namespace RalreLia
{
    public class UserSettings {
        private string userName;
        public string UserName 
        { 
            set { }
        }
    }
}
