// Stand-in for Syncfusion's SfCalendar event collection (the days a calendar marks), written for this project.
using System.Collections.ObjectModel;

namespace Syncfusion.SfCalendar.XForms
{
    public class CalendarInlineEvent
    {
        public System.DateTime StartTime { get; set; }
        public System.DateTime EndTime { get; set; }
        public string Subject { get; set; }
    }

    public class EventCollection : ObservableCollection<CalendarInlineEvent> { }
}
