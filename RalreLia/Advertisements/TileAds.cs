using System;
using System.Runtime.CompilerServices;

namespace RalreLia.Advertisements
{
    /// <summary>
    /// Tile ads.
    /// </summary>
    public class TileAds
    {
        /// <summary>
        /// Each field is set only through its write-only property below, and this class never reads
        /// any of them back.
        /// </summary>
        string _id;
        string _title;

        string _message;

        /// <summary>
        /// Start, end and dismiss times are kept as raw strings. No format is checked or parsed
        /// here, so any text, including null, is stored as given.
        /// </summary>
        string _startDateTime;

        string _endDateTime;

        string _dismissDateTime;

        string _graphicFile;

        /// <summary>
        /// Uri is stored as plain text, not as a System.Uri, so an invalid address is accepted
        /// without error.
        /// </summary>
        string _uri;

        /// <summary>
        /// This stays false until RemoveFlag is assigned.
        /// </summary>
        bool _removeFlag;

        /// <summary>
        /// Sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _id = value;
        }

        /// <summary>
        /// Sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _title = value;
        }

        /// <summary>
        /// Sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _message = value;
        }

        /// <summary>
        /// Sets the start date time.
        /// </summary>
        /// <value>The start date time.</value>
        public string StartDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _startDateTime = value;
        }

        /// <summary>
        /// Sets the end date time.
        /// </summary>
        /// <value>The end date time.</value>
        public string EndDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _endDateTime = value;
        }

        /// <summary>
        /// Sets the dismiss date time.
        /// </summary>
        /// <value>The dismiss date time.</value>
        public string DismissDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _dismissDateTime = value;
        }

        /// <summary>
        /// Sets the graphic file.
        /// </summary>
        /// <value>The graphic file.</value>
        public string GraphicFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _graphicFile = value;
        }

        /// <summary>
        /// Sets the URI.
        /// </summary>
        /// <value>The URI.</value>
        public string Uri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _uri = value;
        }

        /// <summary>
        /// Sets a value indicating whether this <see cref="TileAds"/> remove flag.
        /// </summary>
        /// <value><c>true</c> if remove flag; otherwise, <c>false</c>.</value>
        public bool RemoveFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _removeFlag = value;
        }
    }
}
