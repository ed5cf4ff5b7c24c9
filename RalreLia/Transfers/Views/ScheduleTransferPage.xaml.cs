/*
 * Loads the XAML layout, then applies AddBlackLine to the NickName and Amount fields.
 */
using RalreLia.Helpers;

namespace RalreLia.Transfers.Views
{
public partial class ScheduleTransferPage : BaseTopLevelPage
{
	public ScheduleTransferPage()
	{
		InitializeComponent();
		NickName.AddBlackLine();
		Amount.AddBlackLine();
	}
}
}
