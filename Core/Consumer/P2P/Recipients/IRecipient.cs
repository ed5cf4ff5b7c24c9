using System;

using Bank.Online.Contacts;
using Core.Consumer.P2P.Payments;

using Enterprise;
using Enterprise.Security;
using Enterprise.Security.Authentication.Challenges;
using Enterprise.Serialization;


namespace Core.Consumer.P2P.Recipients
	{
	///
	/// <summary>
	/// Represents a recipient of P2P payments.
	/// </summary>
	///
	[DataRoot("recipient", DefaultType = typeof(Recipient))]
	public interface IRecipient
		{
		///
		/// <summary>
		/// Gets the recipient's identifier.
		/// </summary>
		///
		string Id { get; }
		

		/// <summary>
		/// From is always set, while Thru, Modified, LastUsed and Verified are nullable and may
		/// each be absent.
		/// </summary>
		DateTime From { get; }


		DateTime? Thru { get; }


		DateTime? Modified { get; }


		DateTime? LastUsed { get; }


		/// <summary>
		/// A nullable time rather than a flag; null means no verification time is recorded.
		/// </summary>
		DateTime? Verified { get; }


		/// <summary>
		/// NextPayment and LastPayment share the IP2PRecipientPayment shape.
		/// </summary>
		IP2PRecipientPayment NextPayment { get; }


		IP2PRecipientPayment LastPayment { get; }


		///
		/// <summary>
		/// Gets how the user wants to refer to this recipient,
		/// typically using a combination of their first/given name and lastname/surname.
		/// </summary>
		///
		string DisplayAs { get; }
		

		///
		/// <summary>
		/// Gets the recipient's first/given name.
		/// </summary>
		///
		string GivenName { get; }
		

		///
		/// <summary>
		/// Gets the recipient's lastname/surname.
		/// </summary>
		///
		string Surname { get; }
		

		///
		/// <summary>
		/// Gets the recipient's nickname.
		/// </summary>
		///
		string Nickname { get; }
		
		
		///
		/// <summary>
		/// Gets the recipient's email address.
		/// </summary>
		///
		string EmailAddress { get; }
		

		///
		/// <summary>
		/// Gets if the recipient should be notifed via email.
		/// </summary>
		///
		bool SendEmailNotifications { get; }
		
		
		///
		/// <summary>
		/// Gets the recipient's phone number.
		/// </summary>
		///
		PhoneNumber Phone { get; }


		///
		/// <summary>
		/// Gets if the recipient should be notifed via SMS.
		/// </summary>
		///
		bool SendSmsNotifications { get; }
		
		
		/// <summary>
		/// Question and answer are separate plain strings kept on the recipient itself.
		/// </summary>
		string DefaultSecurityQuestion { get; }


		string DefaultSecurityAnswer { get; }
		}
	}
