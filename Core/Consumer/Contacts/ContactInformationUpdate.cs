/*
 * Empty type with only a parameterless constructor; it holds no data and has no behavior.
 */
using System.Runtime.CompilerServices;

namespace Core.Consumer.Contacts
{
	public class ContactInformationUpdate
	{
		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContactInformationUpdate()
		{
			// Do nothing...
		}

		#endregion
	}
}
