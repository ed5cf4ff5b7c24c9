/*
 * Numbers kinds of collection from None at 0 to NonGenericCollection at 13, without Flags.
 */
namespace Enterprise.Reflection
{
    public enum CollectionStyle
    {
        None = 0,
        Array = 1,
        List = 2,
        GenericList = 3,
        Dictionary = 4,
        GenericDictionary = 5,
        GenericSet = 6,
        GenericCollection = 7,
        /// <summary>
        /// At 8, Unknown sits between the groups, so GenericArray and the NonGeneric kinds come
        /// after it.
        /// </summary>
        Unknown = 8,
        GenericArray = 9,
        NonGenericArray = 10,
        NonGenericList = 11,
        NonGenericDictionary = 12,
        NonGenericCollection = 13
    }
}
