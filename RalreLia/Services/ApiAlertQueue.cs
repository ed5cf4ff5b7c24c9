/*
 * ApiAlert holds an alert's title, message, button text and completion, which can be set but not
 * read back. ApiAlertQueue keeps one static queue of them shared by all callers for the life of
 * the process.
 */
using System;
using System.Collections.Generic;
using RalreLia.Alerts;

namespace RalreLia.Services
{
    public class ApiAlert
    {
        string _title;
        string _message;
        string _acceptButton;
        Func<bool> _completion;

        public string Title { set { _title = value; } }
        public string Message { set { _message = value; } }
        public string AcceptButton { set { _acceptButton = value; } }
        public Func<bool> Completion { set { _completion = value; } }

        public ApiAlert()
        { }
    }

    public static class ApiAlertQueue
    {
        private static Queue<ApiAlert> _pending = new Queue<ApiAlert>();

        /// <summary>
        /// acceptButton and completion are optional and default to null.
        /// </summary>
        public static void Enqueue(string title, string message, string acceptButton = default, Func<bool> completion = default)
        {

        }
    }
}
