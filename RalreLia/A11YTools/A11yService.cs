/*
 * Declares a service contract whose single method takes announcement text.
 */
namespace A11YTools
{
    public interface IA11yService
    {
        void SetAnnouncement(string text);
    }
}
