/*
 * Plain enum with implicit values, Local 0 through Named 3.
 */
namespace Enterprise.Serialization
{
    public enum DataKeyType
    {
        Local,
        Global,
        Friendly,
        Named
    }
}
