/*
 * Wraps a reflected Type and routes item insertion through stored delegates. The two-argument Add
 * invokes CollectionAdd with the collection and the item. The three-argument Add invokes
 * DictionaryAdd with the dictionary, key and value. Neither Add does any checking itself, so
 * validation and the insertion both happen inside whichever delegate is held.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Foundation.Reflection
{
    public class DynamicCollection
    {
        private static Type _iEnumerable;
        private static Type _iList;
        private static Type _iListGeneric;
        private static Type _iReadOnlyList;
        private static Type _iDictionary;
        private static Type _iDictionaryGeneric;
        private static Type _iSetGeneric;
        private static Type _iCollectionGeneric;
        private static Type _iReadOnlyCollection;

        private Type _info;
        private CollectionStyle _style;
        private Type[] _genericTypes;

        private AddCollectionItemDelegate _addUnknown;
        private AddDictionaryItemDelegate _addDictionaryUnknown;

        /// <summary>
        /// The only constructor is internal and records nothing but the Type, so the delegates and
        /// flags are left at their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicCollection(Type info) => TypeInfo = info;

        public Type TypeInfo { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public CollectionStyle Style { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public Type[] GenericArguments { get; [MethodImpl(MethodImplOptions.NoInlining)]  private set; }

        /// <summary>
        /// Precondition: CollectionAdd must be assigned, or invoking it throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(Object collection, Object item) => CollectionAdd(collection,item);

        /// <summary>
        /// The key and value are passed in that order, and DictionaryAdd must be assigned first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(Object dictionary, Object key, Object value) => DictionaryAdd(dictionary,key,value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetermineCollectionType()
        {
        }
        
        public Boolean IsArray {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public Boolean IsCollection {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public Boolean IsList {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public Boolean IsSet {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public Boolean IsDictionary {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public Boolean ImplementsAdd {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The setter is private, so only this class can replace the delegate that both Add
        /// overloads depend on.
        /// </summary>
        public AddCollectionItemDelegate CollectionAdd {[MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        public AddDictionaryItemDelegate DictionaryAdd {[MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
    }
}
