/*
 * Customer kinds; Unspecified is 0, so an unset value reads as Unspecified.
 */
namespace Core.Consumer.Profiles
{
    public enum CustomerType
	{
		Unspecified = 0,

		Person = 1,

		Business = 2
	}
}
