/*
 * Holds a text string and a list of UrlRange entries; both properties are set-only, so this class
 * stores them without reading them back.
 */
using System.Collections.Generic;

namespace RalreLia.CustomRenderers.Labels
{
    public class UrlClickableContent
    {
        string _Content;
        List<UrlRange> _Links;

        public string Content
        {
            set { _Content = value; }
        }

        public List<UrlRange> Links
        {
            set { _Links = value; }
        }
    }
}
