/*
 * Declares an empty public class that has no members.
 */
namespace RalreLia.Helpers
{
    public class AdvViews
    {
    }
}
