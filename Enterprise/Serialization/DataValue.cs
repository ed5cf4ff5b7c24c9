/*
 * Numbers value kinds from Standard at 0; since Local equals LocalKey at 1, GlobalKey is 2.
 */
namespace Enterprise.Serialization
{
    public enum DataValue
    {
        Standard,
        LocalKey,
        Local = LocalKey,
        GlobalKey,
        FriendlyKey,
        NamedKey,
        ParsableString,
        PropertyOrField,
        ToString
    }
}
