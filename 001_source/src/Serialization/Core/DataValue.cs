namespace Enterprise.Serialization
{
    public enum DataValue
    {
        Standard,
        LocalKey,
        GlobalKey,
        FriendlyKey,
        NamedKey,
        ParsableString,
        PropertyOrField,
        ToString
    }
}
