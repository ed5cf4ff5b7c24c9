using System;

using Enterprise;


namespace Core.Contacts.vNext
{
	/// <summary>
	/// Shared base for email and phone contacts. Ordinal, the flags and the dates are all nullable,
	/// so null means unstated rather than false or zero. From and Thru bound when the contact is
	/// valid.
	/// </summary>
	public interface IContactInformation
		{
		/// <summary>
		/// The email and phone collections expose Get(string id) for lookup by a string key.
		/// </summary>
		string Id { get; }


		///
		/// <summary>
		/// User-defined tag that allows the contact to be grouped by user/application-defined categories.
		/// </summary>
		///
		string Tag { get; }


		///
		/// <summary>
		/// Position in the list of contacts of the same type.
		/// </summary>
		///
		short? Ordinal { get; }


		///
		/// <summary>
		/// Indicates that this address is the primary method of contact.
		/// </summary>
		///
		bool? IsPrimary { get; }


		///
		/// <summary>
		/// The date/time that that this contact can start being used.
		/// Thus, the address is not valid until at least this date and time.
		/// </summary>
		///
		DateTime? From { get; }


		///
		/// <summary>
		/// The date/time that that this contact is no longer valid.
		/// </summary>
		///
		DateTime? Thru { get; }


		///
		/// <summary>
		/// Indicates that this contact information is enabled/active and can be used to contact the entity.
		/// </summary>
		///
		bool? IsEnabled { get; }


		///
		/// <summary>
		/// Indicates if security challenges can be delivered to this contact.
		/// </summary>
		///
		bool? AllowChallenges { get; }


		///
		/// <summary>
		/// Indicates if the contact has consented to be solicited.
		/// </summary>
		///
		bool? AllowSolicitation { get; }


		///
		/// <summary>
		/// Date and time when the contact was last validated.
		/// </summary>
		///
		DateTime? VerifiedOn { get; }						
		}
	}
