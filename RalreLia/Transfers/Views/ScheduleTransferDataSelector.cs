/*
 * Holds four item templates, for scheduled and past transfers and their empty states, each
 * assigned through a write-only property.
 */
using Xamarin.Forms;

namespace RalreLia.Transfers.Views
{
	public partial class ScheduleTransferDataSelector : DataTemplateSelector
	{
		DataTemplate transfersScheduledTemplate;
		DataTemplate transfersHistoryTemplate;
		DataTemplate noTransferScheduledTemplate;
		DataTemplate noTransferHistoryTemplate;
		/// <summary>
		/// Setter-only, like the three below, so assigned templates are readable only inside the
		/// class.
		/// </summary>
		public DataTemplate TransfersScheduledTemplate { set => transfersScheduledTemplate = value; }
		public DataTemplate TransfersHistoryTemplate { set => transfersHistoryTemplate = value; }
		public DataTemplate NoTransferScheduledTemplate { set => noTransferScheduledTemplate = value; }
		public DataTemplate NoTransferHistoryTemplate { set => noTransferHistoryTemplate = value; }

		public ScheduleTransferDataSelector()
		{
		}
	}
}
