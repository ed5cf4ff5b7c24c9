/*
 * Wraps the transfer back-end actions as async methods on TransferClient and holds the models that
 * turn transfer search results into grouped list rows. Each client method passes the inherited
 * CallAsync an action name, an optional request, a loading flag, an optional result handler, a
 * success callback and any named extra arguments. Setup options are always written to the shared
 * Cache, and set-up transfer results are written to it only when the handler's m.Cache is true.
 * LoadViewModel reads a TransferSearchResponseData, converts each entry to an
 * UpcomingTransferModel and splits them into a scheduled group and a history group. Any group left
 * empty gets a placeholder item.
 */
#region

using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Enterprise;
using Bank.Online.FundsTransfer;
using Bank.Online.Transfer;
using RalreLia.Services;

#endregion

namespace RalreLia.Transfers
{
	/// <summary>
	/// Every action method here except SearchTransferPagination carries the same retry count, delay
	/// and fault code list in its TransientFaultRetryable attribute. A change to that list has to
	/// be repeated on each method to keep them matching.
	/// </summary>
	internal class TransferClient : ApiClientBase
	{
		internal TransferClient(Page caller) : base(caller)
		{
		}

		[SoapActionMarker(TransferService.Actions.GetTransferSetupOptions)]
		[TransientFaultRetryable(TransferService.MaxRetry, TransferService.RetryAfterMilliseconds,
			"3.0.0.5",
			CoreService.Faults.ServerFault,
			CoreService.Faults.ServerDownFault,
			"3.0.0.7",
			"3.0.0.14",
			"3.0.0.16",
			"3.0.0.17",
			"6.0.0.59",
			"7.0.0.28",
			"4.0.0.42",
			CoreService.Faults.RecordLockedFault)]
		internal async Task GetTransferSetupOptions(bool accounts, ApiCallback<TransferSetupOptions> success,
			bool showLoading = true)
		{
			// No request object is sent, and the accounts flag travels as the named extra argument
			// "accounts". The handler stores every result r under the SetupOptions cache key, with
			// no condition, unlike SetTransfer.
			await CallAsync<TransferSetupOptions>(TransferService.Actions.GetTransferSetupOptions, null, showLoading, (m, r) => Cache.Instance.Set(TransferService.Cache.SetupOptions, r), success, ("accounts", accounts));
		}

		[SoapActionMarker(TransferService.Actions.GetTransferSchedule)]
		[TransientFaultRetryable(TransferService.MaxRetry, TransferService.RetryAfterMilliseconds,
			"3.0.0.5",
			CoreService.Faults.ServerFault,
			CoreService.Faults.ServerDownFault,
			"3.0.0.7",
			"3.0.0.14",
			"3.0.0.16",
			"3.0.0.17",
			"6.0.0.59",
			"7.0.0.28",
			"4.0.0.42",
			CoreService.Faults.RecordLockedFault)]
		internal async Task GetTransferSchedule(TransferScheduleRequest request, TransferPaging paging, bool showLoading, ApiCallback<TransferScheduleResponse> success)
		{
			// Paging goes as the named extra argument "paging" rather than inside the request. The
			// null handler means nothing is cached.
			await CallAsync<TransferScheduleResponse>(TransferService.Actions.GetTransferSchedule, request, showLoading, null, success, ("paging", paging));
		}

		[SoapActionMarker(TransferService.Actions.GetAccountTransferSchedule)]
		[TransientFaultRetryable(TransferService.MaxRetry, TransferService.RetryAfterMilliseconds,
			"3.0.0.5",
			CoreService.Faults.ServerFault,
			CoreService.Faults.ServerDownFault,
			"3.0.0.7",
			"3.0.0.14",
			"3.0.0.16",
			"3.0.0.17",
			"6.0.0.59",
			"7.0.0.28",
			"4.0.0.42",
			CoreService.Faults.RecordLockedFault)]
		internal async Task GetAccountTransferSchedule(TransferScheduleRequest request, TransferPaging paging, bool showLoading, ApiCallback<TransferScheduleResponse> success)
		{
			// This matches GetTransferSchedule except for the action name, which must be the same
			// in the SoapActionMarker above and in this call.
			await CallAsync<TransferScheduleResponse>(TransferService.Actions.GetAccountTransferSchedule, request, showLoading, null, success, ("paging", paging));
		}

		[SoapActionMarker(TransferService.Actions.SearchTransfer)]
		[TransientFaultRetryable(TransferService.MaxRetry, TransferService.RetryAfterMilliseconds,
			"3.0.0.5",
			CoreService.Faults.ServerFault,
			CoreService.Faults.ServerDownFault,
			"3.0.0.7",
			"3.0.0.14",
			"3.0.0.16",
			"3.0.0.17",
			"6.0.0.59",
			"7.0.0.28",
			"4.0.0.42",
			CoreService.Faults.RecordLockedFault)]
		internal async Task SearchTransfer(TransferSearchRequest criteria, TransferPaging paging, bool showLoading,
			ApiCallback<TransferSearchResponse> success)
		{
			// criteria is the request body, and paging is passed separately as "paging".
			await CallAsync<TransferSearchResponse>(TransferService.Actions.SearchTransfer, criteria, showLoading, null, success, ("paging", paging));
		}

		/// <summary>
		/// This method has no attributes of its own and only awaits SearchTransfer, so criteria,
		/// paging, showLoading and success reach that action unchanged.
		/// </summary>
		internal async Task SearchTransferPagination(TransferSearchRequest criteria, TransferPaging paging, bool showLoading,
			ApiCallback<TransferSearchResponse> success)
		{
			await SearchTransfer(criteria, paging, showLoading, success);
		}

		[SoapActionMarker(TransferService.Actions.SetupTransfer)]
		[TransientFaultRetryable(TransferService.MaxRetry, TransferService.RetryAfterMilliseconds,
			"3.0.0.5",
			CoreService.Faults.ServerFault,
			CoreService.Faults.ServerDownFault,
			"3.0.0.7",
			"3.0.0.14",
			"3.0.0.16",
			"3.0.0.17",
			"6.0.0.59",
			"7.0.0.28",
			"4.0.0.42",
			CoreService.Faults.RecordLockedFault)]
		internal async Task SetTransfer(TransferSetupRequest request, bool showLoading, ApiCallback<TransferSetupResponse> success)
		{
			await CallAsync<TransferSetupResponse>(TransferService.Actions.SetupTransfer, request, showLoading, (m, r) =>
			{
				// The result is cached only when m.Cache is true; otherwise the handler stores
				// nothing.
				if (m.Cache)
				{
					Cache.Instance.Set(TransferService.Cache.SetupTransfer, r);
				}
			}, success);
		}

		[SoapActionMarker(TransferService.Actions.UpdateTransferSchedule)]
		[TransientFaultRetryable(TransferService.MaxRetry, TransferService.RetryAfterMilliseconds,
			"3.0.0.5",
			CoreService.Faults.ServerFault,
			CoreService.Faults.ServerDownFault,
			"3.0.0.7",
			"3.0.0.14",
			"3.0.0.16",
			"3.0.0.17",
			"6.0.0.59",
			"7.0.0.28",
			"4.0.0.42",
			CoreService.Faults.RecordLockedFault)]
		internal async Task UpdateTransferSchedule(TransferUpdateRequest request, ApiCallback<TransferUpdateResponse> success)
		{
			// showLoading is fixed to true here, so callers of UpdateTransferSchedule cannot turn
			// it off the way they can on the other methods.
			await CallAsync<TransferUpdateResponse>(TransferService.Actions.UpdateTransferSchedule, request, true, null, success);
		}

		[SoapActionMarker(TransferService.Actions.CancelTransferSchedule)]
		[TransientFaultRetryable(TransferService.MaxRetry, TransferService.RetryAfterMilliseconds,
			"3.0.0.5",
			CoreService.Faults.ServerFault,
			CoreService.Faults.ServerDownFault,
			"3.0.0.7",
			"3.0.0.14",
			"3.0.0.16",
			"3.0.0.17",
			"6.0.0.59",
			"7.0.0.28",
			"4.0.0.42",
			CoreService.Faults.RecordLockedFault)]
		internal async Task CancelTransferSchedule(TransferCancelRequest request, bool showLoading, ApiCallback<TransferCancelResponse> success)
		{
			// The caller's showLoading is passed through, and the null handler means nothing is
			// cached.
			await CallAsync<TransferCancelResponse>(TransferService.Actions.CancelTransferSchedule, request, showLoading, null, success);
		}
	}

	public class CancelTransferEventArgs : EventArgs
	{
		string message;
		public string Message { set => message = value; }
		public CancelTransferEventArgs(string message)
		{
		}
	}

	public class TransferOverviewGroupHeaderCell : ViewCell
	{
		public TransferOverviewGroupHeaderCell()
		{
			
		}
	}

	public partial class TransfersDataTemplateSelector : DataTemplateSelector
	{
		readonly DataTemplate transfersScheduledTemplate;
		readonly DataTemplate transfersHistoryTemplate;
		readonly DataTemplate noTransferScheduledTemplate;
		readonly DataTemplate noTransferHistoryTemplate;

		public TransfersDataTemplateSelector()
		{
		}
	}
	/// <summary>
	/// Either collection may be left null, because LoadViewModel substitutes an empty collection
	/// for a null one. The Schedule property is backed by the field named scheduled.
	/// </summary>
	public class TransferSearchResponseData
	{
		Bank.Online.Transfer.TransferSearchCollection scheduled;
		Bank.Online.Transfer.TransferSearchCollection history;
		public Bank.Online.Transfer.TransferSearchCollection History { get => history; set => history = value; }
		public Bank.Online.Transfer.TransferSearchCollection Schedule { get => scheduled; set => scheduled = value; }
	}
	public class TransfersHistoryViewCell : ViewCell
	{
		public TransfersHistoryViewCell()
		{
			
		}
	}
	public class TransfersScheduledViewCell : ViewCell
	{
		public TransfersScheduledViewCell()
		{
			
		}
	}
	/// <summary>
	/// Each instance is one row in the transfer list, holding either a real transfer or a
	/// placeholder with IsEmpty set. Many properties are write-only, so values such as Thru,
	/// Interval, ProcessedOccurrences and OccurrenceNonce are stored but cannot be read back
	/// through this type.
	/// </summary>
	public class UpcomingTransferModel
	{
		public DateTime DateSubmitted { set => userSetDate = value; }
		public string FrequencyStr { get => frequency.ToString(); }

		DateTime transferDate;
		decimal amount;
		string fromAccountLabel;
		string toAccountLabel;
		string fromLongAccountLabel;
		string toLongAccountLabel;
		string memo;
		string remainingFrequency;
		string errorStatus;
		bool reoccurance;

		DateTime userSetDate;

		bool isHistory;
		bool isEmpty;
		bool isSuccessful;

		string id;
		string occuranceId;

		DateTime? thru;
		Enum<Bank.Online.Scheduling.DateFrequency> frequency;
		int? interval;
		int? processedOccurrences;

		Bank.Online.Scheduling.TaskOccurrenceState occurrenceState;
		string occurrenceNonce;

		public Style ActivityMemoTextStyle { get; }
		public bool IsFontAwesomeVisible => Status == Bank.Online.Scheduling.TaskOccurrenceState.Error.Value;
		public string Status { get; }
		public string FontAwesomText { get; }
		public string OccurranceId { set => occuranceId = value; }

		public DateTime TransferDate { get => transferDate; set => transferDate = value; }
		public decimal Amount { get => amount; set => amount = value; }
		public string FromAccountLabel { get => fromAccountLabel; set => fromAccountLabel = value; }
		public string ToAccountLabel { get => toAccountLabel; set => toAccountLabel = value; }
		public string FromLongAccountLabel { set => fromLongAccountLabel = value; }
		public string ToLongAccountLabel { set => toLongAccountLabel = value; }
		public string Memo { get => memo; set => memo = value; }
		public string RemainingFrequency { get => remainingFrequency; set => remainingFrequency = value; }
		public string ErrorStatus { set => errorStatus = value; }
		public bool Reoccurance { set => reoccurance = value; }
		public bool IsHistory { get => isHistory; set => isHistory = value; }
		public bool IsEmpty { get => isEmpty; set => isEmpty = value; }
		public bool IsSuccessful { set => isSuccessful = value; }
		/// <summary>
		/// IsScheduled has no field of its own and returns whatever was set through Reoccurance, so
		/// an item whose Reoccurance was never set reads as false.
		/// </summary>
		public bool IsScheduled => reoccurance;

		public string Id { get => id; set => id = value; }

		public DateTime? Thru { set => thru = value; }
		public Enum<Bank.Online.Scheduling.DateFrequency> Frequency { set => frequency = value; }
		public int? Interval { set => interval = value; }
		public int? ProcessedOccurrences { set => processedOccurrences = value; }

		public Bank.Online.Scheduling.TaskOccurrenceState OccurrenceState { set => occurrenceState = value; }
		public string OccurrenceNonce { set => occurrenceNonce = value; }
	}

	/// <summary>
	/// Each instance is one list group: its items are the collection contents, while the header
	/// label, style and scheduled flag describe the group itself. LoadViewModel builds one group
	/// for scheduled entries and one for history.
	/// </summary>
	public class GroupedTransferModel : System.Collections.ObjectModel.ObservableCollection<UpcomingTransferModel>
	{
		string groupHeaderLabel;
		Style groupHeaderStyle;
		bool isScheduled;

		public Color GroupHeaderBackColor { set { } }
		public Color GroupHeaderTextColor { set { } }
		public string GroupHeaderLabel { get => groupHeaderLabel; set => groupHeaderLabel = value; }
		public Style GroupHeaderStyle { set => groupHeaderStyle = value; }
		public bool IsGroupScheduled { set => isScheduled = value; }

		public GroupedTransferModel()
		{
		}
	}

	public class UpcomingTransferViewModel : System.ComponentModel.INotifyPropertyChanged
	{

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
		}
		System.Collections.ObjectModel.ObservableCollection<GroupedTransferModel> groupedTransactions;
		GroupedTransferModel schdeuled;
		GroupedTransferModel activity;
		/// <summary>
		/// These public fields are filled by LoadViewModel. Being plain fields, they raise no
		/// change notification when set.
		/// </summary>
		public int NumberOfTransactions;
		public UpcomingTransferModel FirstItem;

		public System.Collections.ObjectModel.ObservableCollection<GroupedTransferModel> GroupedTransfer { get => groupedTransactions; set => groupedTransactions = value; }

		void Init()
		{
			
		}

		public UpcomingTransferViewModel()
		{
		}

		/// <summary>
		/// Every call rebuilds both groups from scratch and replaces GroupedTransfer with a new
		/// collection that holds the scheduled group first and the history group second.
		/// transferSearch itself must not be null, because only its Schedule and History
		/// collections are null-checked.
		/// </summary>
		public void LoadViewModel(TransferSearchResponseData transferSearch)
		{
			schdeuled = new GroupedTransferModel { GroupHeaderLabel = "Scheduled Transfers", IsGroupScheduled = true };
			activity = new GroupedTransferModel { GroupHeaderLabel = "Transfer History" };
			// A null collection is swapped for an empty one, so the loop runs zero times instead
			// of throwing. ToUpcomingTransfer gets false for scheduled entries and true for
			// history entries.
			foreach (var t in transferSearch.Schedule ?? new Bank.Online.Transfer.TransferSearchCollection()) schdeuled.Add(t.ToUpcomingTransfer(false));
			foreach (var t in transferSearch.History ?? new Bank.Online.Transfer.TransferSearchCollection()) activity.Add(t.ToUpcomingTransfer(true));
			// The count and FirstItem are taken before any placeholders are added, so a
			// placeholder is never counted or picked. For example, 3 scheduled entries and 0
			// history entries give NumberOfTransactions 3, FirstItem set to the first scheduled
			// item, and one history placeholder. With no scheduled entries, FirstItem stays null.
			NumberOfTransactions = schdeuled.Count + activity.Count;
			FirstItem = schdeuled.Count > 0 ? schdeuled[0] : null;
			// Each empty group gets exactly one IsEmpty item so the group still has a row. The
			// history placeholder also sets IsHistory, matching the real history rows.
			if (schdeuled.Count == 0) schdeuled.Add(new UpcomingTransferModel { IsEmpty = true });
			if (activity.Count == 0) activity.Add(new UpcomingTransferModel { IsEmpty = true, IsHistory = true });
			GroupedTransfer = new System.Collections.ObjectModel.ObservableCollection<GroupedTransferModel> { schdeuled, activity };
		}
	}
}
