/*
 * EventArgs carrying an optional message, null when none is given; Message can be replaced later
 * but not read.
 */
using System;

namespace RalreLia.Statements.Views
{
    public class ViewStatementsEventArg : EventArgs
    {
        string _message;
        public ViewStatementsEventArg(string _ViewStatementsMessage = null)
        {
            _message = _ViewStatementsMessage;
        }
        public string Message { set { _message = value; } }
    }
}
