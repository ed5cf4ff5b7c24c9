/*
 * Three section shapes; Collection is an alias equal to List.
 */
namespace Foundation.Configuration
{
    public enum ConfigurationSectionType
    {
        Dictionary = 0,
        List = 1, Collection = List,
        Value = 2
    }
}
