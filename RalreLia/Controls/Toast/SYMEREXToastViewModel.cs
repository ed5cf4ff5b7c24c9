/*
 * Holds the title, message and icon that a toast shows, and exposes a property-change event for
 * binding. The values are fixed at construction, because every setter is private and only the
 * constructor assigns them.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using static RalreLia.Constants;

namespace RalreLia.Controls.Toast
{
    public partial class SYMEREXToastViewModel : INotifyPropertyChanged
    {
        #region Fields

        private string _message;
        private string _title;
        private ImageSource _iconFile;
        #endregion

        #region Constructor

        public SYMEREXToastViewModel(string title, string message, ImageSource iconFile)
        {
            Message = message;
            Title = title;
            IconFile = iconFile;
        }
        #endregion

        #region Properties

        public string Message { get => _message; private set => _message = value; }
        public string Title { get => _title; private set => _title = value; }
        public ImageSource IconFile { get => _iconFile; private set => _iconFile = value; }
        

        #endregion

        #region Events, PropertyChanged

        /// <summary>
        /// Event occurs when a relevant property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name, so a property setter can call this
        /// with no argument; the event is raised only when a handler is attached.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
