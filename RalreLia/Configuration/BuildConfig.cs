/*
 * Build configurations; Debug is zero, so an unassigned BuildConfig reads as Debug.
 */
namespace RalreLia.Configuration
{
    public enum BuildConfig
    {
        Debug,
        Alpha,
        Lab,
        Release,
        UnitTest,
        Other
    }
}
