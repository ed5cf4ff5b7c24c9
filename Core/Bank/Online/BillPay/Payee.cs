/*
 * Describes one bill payee: its identity and naming strings, the payee account number, the last
 * payment made, and whether a memo is required. It also holds the timing values that govern when a
 * payment can go out: a UTC cut-off time, lead days and a past-cut-off flag. Every property has a
 * protected internal setter, so values are assigned within this assembly or by subclasses and are
 * only read elsewhere.
 */
using System;
using Bank.Online.Scheduling;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	[DataRoot("payee")]
	public class Payee
	{
		#region Id
		private string _id;
		[DataAttribute("id", DataSetType.Read)]
		public string Id
			//-----------------------------------------------------------------------------------------------------------------
		{ get { return _id; } protected internal set { _id = value; } }
		#endregion
		#region Name
		private string _name;
		[DataAttribute("name", DataSetType.Read)]
		public string Name
			//-----------------------------------------------------------------------------------------------------------------
		{ get { return _name; } protected internal set { _name = value; } }
		#endregion
		#region Nickname
		private string _nickname;
		[DataAttribute("nickname", DataSetType.Read)]
		public string Nickname
			//-----------------------------------------------------------------------------------------------------------------
		{ get { return _nickname; } protected internal set { _nickname = value; } }
		#endregion
		#region AccountNumber
		private string _account;
		[DataAttribute("account_number", DataSetType.Read)]
		public string AccountNumber
			//-----------------------------------------------------------------------------------------------------------------
		{ get { return _account; } protected internal set { _account = value; } }
		#endregion
		#region LastPayment
		/// <summary>
		/// Unlike every other member of this class, this property carries no DataAttribute or
		/// DataProperty tag.
		/// </summary>
		private PaymentOccurrence _last_payment;
		public PaymentOccurrence LastPayment
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _last_payment; } protected internal set { _last_payment = value; } }
		#endregion
		#region CutOffTimeUTC
		/// <summary>
		/// This is a non-nullable DateTime, so an unset cut-off reads as DateTime.MinValue rather
		/// than null. The name marks it as UTC, but nothing here checks the DateTimeKind.
		/// </summary>
		private DateTime _cut_off_time;
		///	<summary>The payment cut off time in UTC.</summary>
		[DataAttribute("cutoff_time_utc", DataSetType.Read)]
		public DateTime CutOffTimeUTC
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _cut_off_time; } protected internal set { _cut_off_time = value; } }
		#endregion
		#region LeadDays
		/// <summary>
		/// This is zero when never assigned, which looks the same as a payee with no lead days at
		/// all.
		/// </summary>
		private int _lead_time;
		///	<summary>The payment clearing rate in business days.</summary>
		[DataAttribute("lead_days", DataSetType.Read)]
		public int LeadDays
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _lead_time; } protected internal set { _lead_time = value; } }
		#endregion
		#region IsPastCutOffTime
		/// <summary>
		/// The flag is stored as given rather than computed from CutOffTimeUTC. It reflects
		/// whatever was supplied when the object was filled and does not change as the clock passes
		/// the cut-off.
		/// </summary>
		private bool _past_cut_off_time;
		///	<summary>Is the cut off time past?</summary>
		[DataAttribute("is_past_cutoff", DataSetType.Read)]
		public bool IsPastCutOffTime
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _past_cut_off_time; } protected internal set { _past_cut_off_time = value; } }
		#endregion
		#region HasMemo
		private bool _has_memo;
		///	<summary>Is a memo required for this payee.</summary>
		[DataAttribute("has_memo", DataSetType.Read)]
		public bool HasMemo
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _has_memo; } protected internal set { _has_memo = value; } }
		#endregion
	}
}
