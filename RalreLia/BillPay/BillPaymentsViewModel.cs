/*
 * Splits a payment search result into two display groups, Scheduled and History, for a grouped
 * list. The constructor first calls initCollections to create the outer collection and both
 * groups. It then filters on ScheduledPayment, sorts each part newest first by PaymentDate and
 * records the counts. Both groups are always added to GroupedPayment, Scheduled before History. A
 * group with no payments gets one placeholder item whose GroupingValue names a footer message.
 */
using Bank.Online.Payments;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Enterprise.Operations.Common;
using Lib.Formatting;
using Xamarin.Essentials;
using Enterprise.Location.Common;
using RalreLia.Services;
using Xamarin.Forms.Maps;
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    public class BillPaymentsViewModel
    {
        private ObservableCollection<GroupedBillPaymentsModel> groupedPayment;

        private GroupedBillPaymentsModel schdeuled;
        private GroupedBillPaymentsModel history;

        public int NumberOfTransactions;
        public int NumberOfScheduledTransaction;
        public int NumberOfHistoryTransaction;

        public BillPaymentsModel FirstItem;

        public ObservableCollection<GroupedBillPaymentsModel> GroupedPayment
        {
            get => groupedPayment; set => groupedPayment = value;
        }

        public BillPaymentsViewModel(PaymentSearchCollection payments)
        {
            // Must run first, because schdeuled, history and groupedPayment are null until it does
            // and the Add calls below would throw.
            initCollections();
            NumberOfTransactions = payments.Count;
            if (NumberOfTransactions > 0)
            {
                // Taken in input order, not from the sorted lists, so this need not be the newest
                // scheduled or completed payment.
                FirstItem = payments[0];
            }
            // Newest first: payments dated the 1st, 10th and 5th come out as 10th, 5th, 1st.
            List<BillPaymentsModel> scheduledList = payments.FindAll(item => item.ScheduledPayment == true)
                                   .OrderByDescending(p => p.PaymentDate)
                                   .ToList();
            NumberOfScheduledTransaction = scheduledList.Count;
            if (NumberOfScheduledTransaction > 0)
            {
                // The group is added before it is filled, which is fine since it is the same
                // object either way.
                groupedPayment.Add(schdeuled);

                foreach (BillPaymentsModel model in scheduledList)
                {
                    schdeuled.Add(model);
                }
            }
            else
            {
                // Keeps the Scheduled group from being empty; NumberOfScheduledTransaction stays
                // 0, which tells this placeholder apart from a real payment.
                BillPaymentsModel noScheduledMessage = new BillPaymentsModel
                {
                    GroupingValue = "ScheduledFooterMessage"
                };
                groupedPayment.Add(schdeuled);

                schdeuled.Add(noScheduledMessage);
            }

            // Only explicitly non-scheduled payments land here, sorted the same way as the
            // scheduled list.
            List<BillPaymentsModel> completedList = payments.FindAll(item => item.ScheduledPayment == false)
                                   .OrderByDescending(p => p.PaymentDate)
                                   .ToList();
            NumberOfHistoryTransaction = completedList.Count;
            if (NumberOfHistoryTransaction > 0)
            {
                groupedPayment.Add(history);

                foreach (BillPaymentsModel model in completedList)
                {
                    history.Add(model);
                }
            }
            else
            {
                BillPaymentsModel noTransactionMessage = new BillPaymentsModel
                {
                    GroupingValue = "HistoryFooterMessage"
                };
                groupedPayment.Add(history);

                history.Add(noTransactionMessage);
            }
        }

        /// <summary>
        /// Creates fresh, empty containers; the group names are the strings passed to the
        /// GroupedBillPaymentsModel constructor.
        /// </summary>
        private void initCollections()
        {
            groupedPayment = new ObservableCollection<GroupedBillPaymentsModel>();

            schdeuled = new GroupedBillPaymentsModel("Scheduled");
            history = new GroupedBillPaymentsModel("History");
        }
    }
}
