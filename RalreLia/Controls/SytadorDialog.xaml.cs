using System;
using static RalreLia.Constants;
using Xamarin.Forms;

namespace RalreLia.Controls
{
    /// <summary>
    /// Event arguments passed for the <see cref="DialogService.DialogButtonClicked" /> event.
    /// </summary>
    public partial class SytadorDialogEventArgs : EventArgs
    {
        private string _message;

        public SytadorDialogEventArgs(string message)
        {
            Message = message;
        }

        /// <summary>
        /// Alert display message
        /// </summary>
        public string Message { set => _message = value; }
    }
}
