/*
 * Describes a link inside label text by its Link string, Start offset and Length; only Link can be
 * read back.
 */
namespace RalreLia.CustomRenderers.Labels
{
    public class UrlRange
    {
        string _Link;
        int _Start;
        int _Length;

        public string Link
        {
            get { return _Link; }
            set { _Link = value; }
        }

        public int Start
        {
            set { _Start = value; }
        }

        public int Length
        {
            set { _Length = value; }
        }
    }
}
