/*
 * Event data for a URL click, holding the clicked UrlRange through a write-only property.
 */
using System;

namespace RalreLia.CustomRenderers.Labels
{
    public partial class UrlClickEventArgs : EventArgs
    {
        UrlRange _ClickedUrl;

        public UrlRange ClickedUrl
        {
            set { _ClickedUrl = value; }
        }
    }
}
