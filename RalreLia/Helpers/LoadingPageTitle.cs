/*
 * Keeps one static, process-wide title string, set through a setter-only property.
 */
namespace RalreLia.Helpers
{
    public static class LoadingPageTitle
    {
        private static string _Title;

        public static string Title
        {
            set
            {
                _Title = value;
            }
        }
    }
}
