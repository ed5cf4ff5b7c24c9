/*
 * A switch row for list templates; its label and toggle bind by name to each row's
 * PickupOrderPreferenceDescription and IsSelected.
 */
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewCells
{
	public class WUPickupNotificationSelectionListViewCell : SwitchCell
	{
		public WUPickupNotificationSelectionListViewCell()
		{
			SetBinding(SwitchCell.TextProperty, nameof(PickupNotification.PickupOrderPreferenceDescription));
			SetBinding(SwitchCell.IsOnProperty, nameof(PickupNotification.IsSelected));
		}
	}
}
