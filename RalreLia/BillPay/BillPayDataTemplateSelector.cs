/*
 * Builds two reusable Xamarin.Forms data templates when the selector is constructed, one for
 * scheduled bill payment rows and one for payment history rows.
 */
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    public partial class BillPayDataTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate scheduleDataTemplate;
        readonly DataTemplate historyDataTemplate;
        readonly DataTemplate noScheduleTransactionTemplate;
        readonly DataTemplate noHistoryTransactionTemplate;

        public BillPayDataTemplateSelector()
        {
            // Retain instances!
            this.scheduleDataTemplate = new DataTemplate(() =>
            {
                // The factory runs each time the template is instantiated, so every row gets its
                // own new cell.
                return new ScheduledBillPaymentTableViewCell();
            });

            this.historyDataTemplate = new DataTemplate(() =>
            {
                return new BillPaymentTableViewCell();
            });
        }
    }
}
