/*
 * Delegate for date-selection page events, taking the sender and DateSelectionPageEventArgs.
 */
namespace RalreLia.Calendar.Views
{
	public delegate void DateSelectionPageDelegate(object o, DateSelectionPageEventArgs e);
}
