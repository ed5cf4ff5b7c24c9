/*
 * Declares an empty criteria class with no fields or members.
 */
namespace Bank.Online.WesternUnion
{
	public class WesternUnionSearchCriteria
	{
	}
}
