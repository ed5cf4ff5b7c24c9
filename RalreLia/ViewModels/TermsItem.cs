/*
 * Pairs a display name with a URL in a plain mutable holder.
 */
namespace RalreLia.ViewModels
{

    public class TermsItem
    {
        string name;
        string url;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        /// <summary>
        /// Stores both arguments as given; null or empty values pass through unchanged.
        /// </summary>
        public TermsItem(string _name, string _url)
        {
            name = _name;
            url = _url;
        }
    }
}
