/*
 * Read-only user profile contract, serialized as 'user_profile', covering the principal name,
 * enrollment and change times, login activity, legal name, birth date, addresses, identification
 * and occupations.
 */
using System;

using Enterprise.Serialization;


namespace Core.Consumer.Profiles
	{
	[DataRoot("user_profile", DefaultType = typeof(UserProfile))]
	public interface IUserProfile
 		{
		string PrincipalName { get; }
		
		
		bool IsVendorManaged { get; }
		
		
		/// <summary>
		/// Nullable, so null and Unspecified are two separate states.
		/// </summary>
		CustomerType? CustomerType { get; }


		DateTime EnrolledOn { get; }
		
		
		DateTime? LastModified { get; }
		

		LoginActivity LoginActivity { get; }
		
		
		LegalName Name { get; }
		
		
		DateTime? BirthDate { get; }
		
		
		CustomerAddresses Addresses { get; }
		
		
		IdentificationCollection Identification { get; }
		
		
		OccupationCollection Occupations { get; }		
		}
	}
