/*
 * Carries an optional date as an event argument.
 */
using System;

namespace RalreLia.Calendar.Views
{
    public class DateSelectionPageEventArgs : EventArgs
    {
        private DateTime? _selectedDate;

        public DateSelectionPageEventArgs(DateTime? selectedDate)
        {
            SelectedDate = selectedDate;
        }
        /// <summary>
        /// SelectedDate can only write the field; Date reads and writes that same field, so a value
        /// set either way is read back through Date.
        /// </summary>
        public DateTime? SelectedDate { set => _selectedDate = value; }
        public DateSelectionPageEventArgs() { }
        public DateTime? Date { get => _selectedDate; set => _selectedDate = value; }
    }
}
