using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Exposes dynamic manipulation, querying, and accessing of collections and collection items.
    /// </summary>
    public partial class DynamicCollection
    {
        // Add method signatures.
        private AddItemDelegate _addItem;
        private AddSetItemDelegate _addSetItem;
        private AddDictionaryItemDelegate _addDictionary;

        // Type constants.
        private static TypeInfo _iEnumerable;
        private static TypeInfo _iList;
        private static TypeInfo _iListGeneric;
        private static TypeInfo _iDictionary;
        private static TypeInfo _iDictionaryGeneric;
        private static TypeInfo _iSetGeneric;
        private static TypeInfo _iCollectionGeneric;

        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicCollection"/> class.
        /// </summary>
        /// <param name="info">The type information instance.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicCollection(Type info)
        {
            this.TypeBase = info;
            this.TypeDetail = TypeofCache.GetTypeDetail(info);
            this.Style = CollectionStyle.Unknown;
            this.DetermineCollectionType();
        }

        /// <summary>
        /// Returns the type associated with this instance.
        /// </summary>
        /// <value>The type instance.</value>
        public Type TypeBase { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Returns the detailed type information associated with this instance.
        /// </summary>
        /// <value>The detailed type information instance.</value>
        public TypeInfo TypeDetail { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the collection style.
        /// </summary>
        /// <value>The collection style.</value>
        public CollectionStyle Style { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// The generic type arguments for the type.
        /// </summary>
        /// <value>The generic type arguments.</value>
        public Type[] GenericArguments { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets a value indicating whether this instance is array.
        /// </summary>
        /// <value><c>true</c> if this instance is array; otherwise, <c>false</c>.</value>
        public bool IsArray { [MethodImpl(MethodImplOptions.NoInlining)]get { return (this.Style == CollectionStyle.GenericArray || this.Style == CollectionStyle.NonGenericArray); } }

        /// <summary>
        /// Gets a value indicating whether this instance is a (generic or nongeneric) collection.
        /// </summary>
        /// <value><c>true</c> if this instance is a (generic or nongeneric) collection; otherwise, <c>false</c>.</value>
        public bool IsCollection { [MethodImpl(MethodImplOptions.NoInlining)]get { return (this.Style == CollectionStyle.GenericCollection || this.Style == CollectionStyle.NonGenericCollection); } }

        /// <summary>
        /// Gets a value indicating whether this instance is a (generic or nongeneric) list collection.
        /// </summary>
        /// <value><c>true</c> if this instance is a (generic or nongeneric) list collection; otherwise, <c>false</c>.</value>
        public bool IsList { [MethodImpl(MethodImplOptions.NoInlining)]get { return (this.Style == CollectionStyle.GenericList || this.Style == CollectionStyle.NonGenericList); } }

        /// <summary>
        /// Gets a value indicating whether this instance is a generic set collection.
        /// </summary>
        /// <value><c>true</c> if this instance is a generic set collection; otherwise, <c>false</c>.</value>
        public bool IsSet { [MethodImpl(MethodImplOptions.NoInlining)]get { return (this.Style == CollectionStyle.GenericSet); } }

        /// <summary>
        /// Gets a value indicating whether this instance is a (generic or nongeneric) dictionary.
        /// </summary>
        /// <value><c>true</c> if this instance is a (generic or nongeneric) dictionary; otherwise, <c>false</c>.</value>
        public bool IsDictionary { [MethodImpl(MethodImplOptions.NoInlining)]get { return (this.Style == CollectionStyle.GenericDictionary || this.Style == CollectionStyle.NonGenericDictionary); } }

        /// <summary>
        /// Gets a value indicating whether or not this container can be added to.
        /// </summary>
        /// <value><c>true</c> if this instance can be added to; otherwise, <c>false</c>.</value>
        public bool ImplementsAdd { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._addItem != null || this._addDictionary != null || this._addSetItem != null; } }

        /// <summary>
        /// Adds the specified item to the container, if possible.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="item">The item to add.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(Object collection, Object item)
        {
            if (this._addItem != null)
            {
                // Add generic item.
                this._addItem(collection, item);
            }
            else if (this._addSetItem != null)
            {
                // Add generic item to set.
                this._addSetItem(collection, item);
            }
            else if (this._addDictionary != null)
            {
                // Add dictionary item.
                this._addDictionary(collection, item, null);
            }
            else
            {
                // Attempt to add the item.
                MethodInfo addWith = TypeDetail.GetSatisfiedMethod(
                MemberBindings.PublicInstance,
                "Add",
                item != null ? new Type[] { item.GetType() } : new Type[] { typeof(object) });
                if (addWith != null)
                {
                    addWith.Invoke(collection, new object[] { item });
                }
            }
        }

        /// <summary>
        /// Adds the specified item to the container, if possible.
        /// </summary>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The item to add.</param>
        /// <param name="value">The item value.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(Object dictionary, Object key, Object value)
        {
            if (dictionary == null)
                return;
            if (this._addDictionary != null)
            {
                // Add dictionary item.
                this._addDictionary(dictionary, key, value); return;
            }
            this.Add(dictionary, new KeyValuePair<Object, Object>(key, value));
        }

        /// <summary>
        /// Determines the style of the collection type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetermineCollectionType()
        {
            if (this.TypeDetail.IsArray)
            {
                // Could be multi-dimensional array (which is technically not a generic) or a generic array.
                this.Style = (this.TypeDetail.IsGenericType ? CollectionStyle.GenericArray : CollectionStyle.NonGenericArray);
                return;
            }
            if (this.TypeDetail.IsInterface && this.TypeDetail.IsGenericType &&
                (this.TypeDetail.GetGenericTypeDefinition() == _iEnumerable.AsType() ||
                this.TypeDetail.GetGenericTypeDefinition() == _iListGeneric.AsType() ||
                this.TypeDetail.GetGenericTypeDefinition() == _iCollectionGeneric.AsType() ||
                this.TypeDetail.GetGenericTypeDefinition() == _iSetGeneric.AsType()) ||
                this.TypeDetail.IsGenericType && this.TypeDetail.ImplementsInterface(_iEnumerable.AsType()) && !this.TypeDetail.IsArray &&
                !this.TypeDetail.ImplementsInterface(_iCollectionGeneric.AsType()))
            {
                if (this.TypeDetail.GetGenericTypeDefinition() == _iSetGeneric.AsType())
                {
                    // We are a generic set collection.
                    this.Style = CollectionStyle.GenericSet;
                }
                else if (this.TypeDetail.GetGenericTypeDefinition() == _iCollectionGeneric.AsType())
                {
                    // We are a generic collection collection.
                    this.Style = CollectionStyle.GenericCollection;
                }
                else
                {
                    // We are a generic list collection.
                    this.Style = CollectionStyle.GenericList;
                }
            }
            else if (this.TypeDetail.IsInterface && this.TypeDetail.IsGenericType &&
                this.TypeDetail.GetGenericTypeDefinition() == _iListGeneric.AsType() || this.TypeDetail.IsGenericType &&
                this.TypeDetail.ImplementsInterface(_iListGeneric.AsType()) && !this.TypeDetail.IsArray)
            {
                // We are a generic list collection.
                this.Style = CollectionStyle.GenericList;
            }
            else if (this.TypeDetail.IsInterface && this.TypeDetail.IsGenericType &&
                this.TypeDetail.GetGenericTypeDefinition() == _iCollectionGeneric.AsType() || this.TypeDetail.IsGenericType &&
                this.TypeDetail.ImplementsInterface(_iCollectionGeneric.AsType()) && !this.TypeDetail.IsArray &&
                !this.TypeDetail.ImplementsInterface(_iSetGeneric.AsType()) && !this.TypeDetail.ImplementsInterface(_iDictionaryGeneric.AsType()))
            {
                // We are a generic collection collection.
                this.Style = CollectionStyle.GenericCollection;
            }
            else if (this.TypeDetail.IsInterface && this.TypeDetail.IsGenericType &&
                this.TypeDetail.GetGenericTypeDefinition() == _iSetGeneric.AsType() || this.TypeDetail.IsGenericType &&
                this.TypeDetail.ImplementsInterface(_iSetGeneric.AsType()) && !this.TypeDetail.IsArray)
            {
                // We are a generic set collection.
                this.Style = CollectionStyle.GenericSet;
            }
            else if (this.TypeDetail.IsInterface && this.TypeDetail.IsGenericType &&
                this.TypeDetail.GetGenericTypeDefinition() == _iDictionaryGeneric.AsType() || this.TypeDetail.IsGenericType &&
                this.TypeDetail.ImplementsInterface(_iDictionaryGeneric.AsType()) && !this.TypeDetail.IsArray)
            {
                // We are a generic dictionary collection.
                this.Style = CollectionStyle.GenericDictionary;
            }
            else if (this.TypeDetail.IsInterface &&
                this.TypeBase == _iDictionary.AsType() ||
                this.TypeDetail.ImplementsInterface(_iDictionary.AsType()) && !this.TypeDetail.IsArray)
            {
                // We are a nongeneric dictionary collection.
                this.Style = CollectionStyle.NonGenericDictionary;
            }
            else if (this.TypeDetail.IsInterface &&
                this.TypeBase == _iList.AsType() ||
                this.TypeDetail.ImplementsInterface(_iList.AsType()) && !this.TypeDetail.IsArray &&
                !this.TypeDetail.ImplementsInterface(_iListGeneric.AsType()))
            {
                // We are a nongeneric list collection.
                this.Style = CollectionStyle.NonGenericList;
            }
            else if (
                this.TypeDetail.IsInterface && this.TypeDetail.IsGenericType && (this.TypeDetail.GetGenericTypeDefinition() == _iEnumerable.AsType() || this.TypeDetail.GetGenericTypeDefinition() == _iCollectionGeneric.AsType()) ||
                this.TypeDetail.IsGenericType && this.TypeDetail.ImplementsInterface(_iEnumerable.AsType()) && !this.TypeDetail.IsArray)
            {
                // We are a nongeneric collection collection.
                this.Style = CollectionStyle.NonGenericCollection;
            }
            else if (!this.TypeDetail.IsGenericType && this.TypeDetail.ImplementsInterface(_iEnumerable.AsType()) && !this.TypeDetail.IsArray)
            {
                // We are an unknown style collection.
                this.Style = CollectionStyle.Unknown;
            }
            else
            {
                // This is not a collection type at all.
                this.Style = CollectionStyle.Unknown;
                return;
            }

            // Determine the proper 'Add' method (if any) to invoke on the collection for adding.
            switch (this.Style)
            {
                // List-like styles.
                case CollectionStyle.GenericList:
                case CollectionStyle.GenericCollection:
                    {
                        // Will have an 'Add' method (or might not, if read-only).
                        MethodInfo add = this.TypeDetail.GetMethod("Add");
                        if (add != null)
                        {
                            // We have a generic 'Add' method, we may now do direct adds without type checks, etc.
                            this._addItem = (collection, item) =>
                            {
                                add.Invoke(collection, new Object[] { item });
                            };
                        }
                        break;
                    }
                case CollectionStyle.NonGenericList:
                case CollectionStyle.NonGenericCollection:
                    {
                        // Will have an 'Add' method (or might not, if read-only).
                        MethodInfo add = this.TypeDetail.GetMethod("Add");
                        if (add != null)
                        {
                            // We have a NON-generic 'Add' method, we may now do direct adds.
                            this._addItem = (collection, item) =>
                            {
                                add.Invoke(collection, new Object[] { item });
                            };
                        }
                        break;
                    }
                case CollectionStyle.GenericSet:
                    {
                        if (this.TypeDetail.IsInterface)
                        {
                            MethodInfo addWith = this.TypeDetail.GetMethod("Add");
                            if (addWith != null)
                            {
                                this._addSetItem = (collection, item) =>
                                {
                                    return (Boolean)addWith.Invoke(collection, new Object[] { item });
                                };
                            }
                        }
                        else
                        {
                            MethodInfo addWith = TypeDetail.GetSatisfiedMethod("Add", this.GenericArguments);
                            if (addWith != null)
                            {
                                this._addSetItem = (collection, item) =>
                                {
                                    return (Boolean)addWith.Invoke(collection, new Object[] { item });
                                };
                            }
                        }
                        break;
                    }
                case CollectionStyle.GenericDictionary:
                case CollectionStyle.NonGenericDictionary:
                    {
                        // Will have an 'Add' method (or might not, if read-only).
                        MethodInfo add = this.TypeDetail.GetMethod("Add");
                        if (add != null)
                        {
                            // We have a generic 'Add' method, we may now do direct adds without type checks, etc.
                            this._addDictionary = (collection, key, value) =>
                            {
                                add.Invoke(collection, new Object[] { key, value });
                            };
                        }

                        // If we can't add to it in a direct way, then use reflection to find some way to add to it...
                        if (this._addDictionary == null)
                        {
                            // As either KeyValuePair
                            MethodInfo addWith = TypeDetail.GetSatisfiedMethod("Add", new Type[] { typeof(KeyValuePair<,>).MakeGenericType(this.GenericArguments) });
                            if (addWith != null)
                            {
                                this._addDictionary = (collection, key, value) =>
                                {
                                    Object kvp = Activator.CreateInstance(addWith.GetParameters()[0].ParameterType, new Object[] { key, value });
                                    addWith.Invoke(collection, new Object[] { kvp });
                                };
                            }
                            else
                            {
                                // As two individual pieces of key / value.
                                addWith = this.TypeDetail.GetSatisfiedMethod("Add", this.GenericArguments);
                                if (addWith != null)
                                {
                                    this._addDictionary = (collection, key, value) =>
                                    {
                                        addWith.Invoke(collection, new Object[] { key, value });
                                    };
                                }
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Represents the callback signature for adding an item to a dictionary.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="key">The item to add.</param>
        /// <param name="value">The item value.</param>
        public delegate void AddDictionaryItemDelegate(object collection, object key, object value);

        /// <summary>
        /// Represents the callback signature for adding an item to a collection.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="item">The item to add.</param>
        public delegate void AddItemDelegate(object collection, object item);

        /// <summary>
        /// Represents the callback signature for adding an item to a collection using 'AddSet'.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="item">The added item.</param>
        /// <returns>
        /// True if the item was added to the set; otherwise, false.
        /// </returns>
        public delegate Boolean AddSetItemDelegate(object collection, object item);
    }
}
