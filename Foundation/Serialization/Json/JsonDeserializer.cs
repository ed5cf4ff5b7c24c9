/*
 * Fills collections, dictionaries and mapped objects from JSON input, guided by ITypeMap metadata.
 * The inner PopulateCollection reads the comma-separated array entries of an IJsonInput. Each
 * entry becomes either a raw parsed value or a new instance built from the entry map, and is
 * handed to a callback. The outer overload wraps that callback with IDeserialization and
 * ICollectionDeserialization notifications. ParsePairs and ParseKeyValue read key/value pairs and
 * pass each one to PopulateMapEntry, which routes it into a dictionary, a dictionary property, a
 * matching property with primitive conversion, or an overflow handler. JsonParseOptions carries
 * the depth and size limits enforced while arrays are read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Foundation.Reflection;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using Foundation.ServiceModel;

namespace Foundation.Serialization.Json
{
    /// <summary>
    /// Provides a format definition for JSON deserialization.
    /// </summary>
    public partial class JsonDeserializationOptions : MapDeserializationOptions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDeserializationOptions">.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonDeserializationOptions()
        {
        }
    }

    /// <summary>
    /// Provides JSON deserialization processing.
    /// </summary>
    public static partial class JsonDeserializer
    {
        /// <summary>
        /// Adds parsed array entries to items through addWith and raises lifecycle hooks around
        /// every add; the Action-based overload below does the actual reading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PopulateCollection(object items, AddCollectionItemDelegate addWith, ITypeMap entryMap, IJsonInput input, int depth, JsonDeserializationOptions options)
        {
            // Collections that implement ICollectionDeserialization get Adding and Added around
            // each entry and Completed once at the end, on top of the per-item IDeserialization
            // hooks.
            if (items is ICollectionDeserialization self)
            {
                PopulateCollection(
                    delegate (object item)
                    {
                        self.Adding();
                        // A null entry falls back to the collection itself, so for a null element
                        // the collection, not the element, receives OnDeserializing and
                        // OnDeserialized when it implements IDeserialization.
                        var dAtt = (item ?? self) as IDeserialization;
                        if (dAtt != null)
                            dAtt.OnDeserializing((item ?? self));
                        // The item is stored between the two hooks, so OnDeserializing runs before
                        // it is in the collection and OnDeserialized runs after.
                        addWith(items, item);
                        self.Added();
                        dAtt = (item ?? self) as IDeserialization;
                        if (dAtt != null)
                            dAtt.OnDeserialized((item ?? self));
                    },
                    entryMap,
                    input,
                    depth,
                    options);
                    // Runs once after the inner loop returns, including when the input was already
                    // at EOF and no entries were added.
                    self.Completed();
            }
            else
            {
                PopulateCollection(
                    delegate (object item)
                    {
                        // Without ICollectionDeserialization, only items implementing
                        // IDeserialization receive hooks; null entries are added with no
                        // notification.
                        var dAtt = item as IDeserialization;
                        if (dAtt != null)
                            dAtt.OnDeserializing(item);
                        addWith(items, item);
                        dAtt = item as IDeserialization;
                        if (dAtt != null)
                            dAtt.OnDeserialized(item);
                    },
                    entryMap,
                    input,
                    depth,
                    options);
            }
        }
        /// <summary>
        /// Reads array elements until EOF or until an element is not followed by a comma, handing
        /// each to addWith in input order; whatever follows the last element is left for the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PopulateCollection(Action<object> addWith, ITypeMap entryMap, IJsonInput input, int depth, JsonDeserializationOptions options)
        {
            // Captured once; the collection branch may swap in a TypeManagement factory when the
            // map has no default constructor.
            var createEntry = entryMap?.DefaultConstructor;

            if (input.EOF)
                return;
            // Literal nulls before the first element are consumed and added as null entries, each
            // with its optional trailing comma, so [null, null, {...}] adds two nulls before the
            // object.
            while (input.Match("null"))
            {
                JsonParser.ParseNull(input);
                addWith(null);
                if (input.Match(","))
                    JsonParser.Expect(input, ",");
            }
            // With no entry map, each element becomes whatever JsonParser.ParseObject returns for
            // it.
            if (entryMap == null)
            {
                while (input.EOF == false)
                {
                    // A MaximumSize of zero or less disables the size check. Otherwise input.Size
                    // is tested before and after each element, so an element that pushes the input
                    // past the limit fails right after it is parsed.
                    if (options.ParseOptions.MaximumSize > 0 && input.Size > options.ParseOptions.MaximumSize)
                        throw new SerializationException("The maximum size of data object has been reached: " + options.ParseOptions.MaximumSize);

                    // Elements sit one level below the array: with MaximumDepth 3, an array at
                    // depth 3 throws because 3 < 3 + 1, while an array at depth 2 is read.
                    if (options.ParseOptions.MaximumDepth < depth + 1)
                        throw new SerializationException("The maximum depth of data objects has been reached: " + options.ParseOptions.MaximumDepth);

                    var obj = JsonParser.ParseObject(input, depth + 1, options);

                    if (options.ParseOptions.MaximumSize > 0 && input.Size > options.ParseOptions.MaximumSize)
                        throw new SerializationException("The maximum size of data object has been reached: " + options.ParseOptions.MaximumSize);

                    // A null result from ParseObject is dropped, unlike the literal nulls handled
                    // by the surrounding loops, which are added.
                    if (obj != null)
                    {
                        addWith(obj);
                    }

                    // Nulls that follow an element are consumed and added here, each with its own
                    // comma, so the comma test below sees the separator before the next non-null
                    // element.
                    while (input.Match("null"))
                    {
                        JsonParser.ParseNull(input);
                        addWith(null);
                        if (input.Match(","))
                            JsonParser.Expect(input, ",");
                    }
                    // No separator means the last element has been read.
                    if (input.Match(",") == false)
                        break;

                    JsonParser.Expect(input, ",");
                }
            }
            else if (entryMap.IsCollection)
            {
                // A map flagged IsISerialized that has no default constructor still gets
                // instances, from its TypeManagement handler.
                if (entryMap.DefaultConstructor == null && entryMap.Attribute.IsISerialized)
                {
                    createEntry = entryMap.TypeManagement.CreateObjectHandler();
                }
                while (input.EOF == false)
                {
                    if (options.ParseOptions.MaximumSize > 0 && input.Size > options.ParseOptions.MaximumSize)
                        throw new SerializationException("The maximum size of data object has been reached: " + options.ParseOptions.MaximumSize);

                    // Checked inside the loop, so empty input or an array holding only nulls never
                    // needs a constructor.
                    if (createEntry == null)
                        throw new SerializationException("The data map has not been setup correctly. No default constructor available.");

                    if (options.ParseOptions.MaximumDepth < depth + 1)
                        throw new SerializationException("The maximum depth of data object has been reached: " + options.ParseOptions.MaximumDepth);

                    // Each element gets a fresh instance that ParseObject populates in place at
                    // depth + 1; that instance itself is what gets added.
                    var obj = createEntry();

                    JsonParser.ParseObject(input, obj, depth + 1, options);

                    if (options.ParseOptions.MaximumSize > 0 && input.Size > options.ParseOptions.MaximumSize)
                        throw new SerializationException("The maximum size of data object has been reached: " + options.ParseOptions.MaximumSize);

                    addWith(obj);

                    while (input.Match("null"))
                    {
                        JsonParser.ParseNull(input);
                        addWith(null);
                        if (input.Match(","))
                            JsonParser.Expect(input, ",");
                    }
                    if (input.Match(",") == false)
                        break;

                    JsonParser.Expect(input, ",");
                }
            }
        }
        /// <summary>
        /// Reads every key/value pair of a JSON object and routes each through PopulateMapEntry
        /// into destination. When a map is given and destination is null, destination is created
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParsePairs(ITypeMap map, object destination, Action<string, object> overflow, ITypeMap valueType, IJsonInput input, int depth, JsonDeserializationOptions options)
        {
            // A non-null map must be a dictionary or expose a dictionary property; a null map is
            // allowed, and then every pair goes to the overflow handler.
            if (map != null && (map.DictionaryProperty != null || map.IsDictionary) == false)
                throw new System.InvalidOperationException("Pair/value entries are only suppored in objects mapped as a dictionary.");


            // For a dictionary map, construction uses the default constructor if present,
            // otherwise the TypeManagement factory. For a dictionary property, it uses the
            // property map's DefaultCollection factory, else the property's class type; an
            // abstract property type leaves destination null.
            if (map != null && destination == null)
            {
                if (map.IsDictionary)
                {
                    if (map.DefaultConstructor == null)
                    {
                        destination = map.TypeManagement.CreateObjectHandler()();
                    }
                    else
                    {
                        destination = map.DefaultConstructor();
                    }
                }
                else if (map.DictionaryProperty != null)
                {
                    var md = map.DictionaryProperty.PropertyAccess.PropertyType.GetTypeInfo();
                    if (md.IsAbstract == false)
                    {
                        if (map.DictionaryProperty.Map.DefaultCollection != null)
                            destination = map.DictionaryProperty.Map.DefaultCollection.TypeManagement.CreateObjectHandler()();
                        else if (md.IsClass)
                            destination = map.DictionaryProperty.Access.Type.GetDynamicType().CreateObjectHandler()();
                    }
                }
            }

            var overflowHandler = overflow;

            // Without an explicit overflow, an Anomaly destination collects unmatched pairs
            // through its Add method; otherwise the handler stays null.
            if (overflowHandler == null)
                if (destination is Anomaly a)
                {
                    overflowHandler = a.Add;
                }

            // Each enumerated pair is applied immediately, so entries reach destination in input
            // order.
            var indexed = pairValues(input, options);
            while (indexed.MoveNext())
            {
                var v = indexed.Current;

                PopulateMapEntry(map, v, destination, depth, options, overflowHandler, valueType);
            }
        }
        /// <summary>
        /// Reads a single key/value pair using parseOptions and applies it as ParsePairs does, with
        /// the same Anomaly fallback for overflow, but never creates destination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseKeyValue(ITypeMap map, object destination, Action<string, object> overflow, ITypeMap valueType, IJsonInput input, int depth, JsonDeserializationOptions options, JsonParseOptions parseOptions)
        {
            var overflowHandler = overflow;
            if (overflowHandler == null && destination is Anomaly a)
                overflowHandler = a.Add;
            var v = JsonParser.ParseKeyValue(input, parseOptions);

            PopulateMapEntry(map, v, destination, depth, options, overflowHandler, valueType);
        }
        /// <summary>
        /// Stores one parsed pair, checked in this order. A null map or an anomaly map sends the
        /// pair to overflow. An IDictionary destination is written directly. A map with a
        /// dictionary property routes the pair to matching dictionary-typed properties. Otherwise
        /// the pair sets the property whose name equals the key, converting by primitive type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PopulateMapEntry(ITypeMap map, KeyValuePair<string, object> entry, object destination, int depth, JsonDeserializationOptions options, Action<string, object> overflow, ITypeMap valueType)
        {
            // overflow is invoked without a null check here and in the next branch, so callers
            // reaching these cases must supply one.
            if (map == null)
            {
                overflow(entry.Key, entry.Value);
                return;
            }

            if (map.Attribute.IsAnomaly || map is Anomaly)
            {
                overflow(entry.Key, entry.Value);
                return;
            }

            if (destination is IDictionary od)
            {
                var tm = map.DictionaryProperty?.PropertyAccess.PropertyType.GetTypeInfo();
                if (map.DictionaryProperty != null && tm.IsAbstract == false)
                {
                    // Searches the dictionary property map's interfaces for a generic
                    // IDictionary<,> or one flagged as a dictionary.
                    var vType = map.DictionaryProperty.Map.Interfaces.FirstOrDefault(l => l != null && l.Type.GetTypeInfo().IsGenericType == true && (l.Type.GetTypeInfo().GetGenericTypeDefinition() == typeof(IDictionary<,>) || l.IsDictionary));
                    var vcType = vType?.Type.GetTypeInfo();
                    var isc = vcType != null && vcType.IsConstructedGenericType;
                    var gdef = isc ? vcType.GetGenericTypeDefinition() : null;
                    // Only a constructed IDictionary<,> uses the typed add handler, which is
                    // passed the dictionary property map's type as its last argument; every other
                    // case falls through to the non-generic indexer.
                    if (isc && (gdef == typeof(IDictionary<,>)))
                    {
                        var adder = map.DictionaryProperty.PropertyAccess.PropertyType.GetAddHandler();
                        var keyValueType = map.DictionaryProperty.Map.Type;
                        adder(destination, entry.Key, entry.Value, keyValueType);
                        return;
                    }
                }
                // Indexer assignment overwrites an existing key; valueType converts the value and
                // must be non-null on this path.
                od[entry.Key] = valueType.InvokeOut(entry.Value);
                return;
            }
            else if (map.DictionaryProperty != null)
            {
                // Properties are matched to the key by ordinal, case-sensitive comparison. Only
                // matches that are dictionaries receive the pair, and the same key is then used
                // inside that dictionary.
                foreach (var prop in map.Properties)
                {
                    if (String.Compare(prop.Name, entry.Key, StringComparison.Ordinal) != 0)
                        continue;
                    if (prop.IsDictionary)
                    {
                        var cV = prop.PropertyAccess.GetHandler()(destination);
                        // A missing dictionary is created from the property map's
                        // DefaultDictionary factory and assigned back before use.
                        if (cV == null)
                        {
                            cV = prop.Map.DefaultDictionary.TypeManagement.CreateObjectHandler()();
                            prop.PropertyAccess.SetHandler()(destination, cV);
                        }

                        if (cV is IDictionary cVod)
                            cVod[entry.Key] = valueType.InvokeOut(entry.Value);
                        else
                        {
                            // A dictionary that is not an IDictionary is filled through an add
                            // handler built for its runtime type.
                            var addKV = cV.GetType().GetAddKeyValueHandler();
                            addKV(cV, entry.Key, entry.Value, map.DictionaryProperty.Map.Type);
                        }
                    }
                }
                return;
            }
            else
            {
                // For plain objects, the pair sets the property whose name matches the key
                // exactly; unmatched keys are ignored on this path even when an overflow handler
                // exists.
                foreach (var prop in map.Properties)
                {
                    if (String.Compare(prop.Name, entry.Key, StringComparison.Ordinal) != 0)
                        continue;
                    // Properties of type object receive the parsed value unconverted.
                    if (prop.PropertyAccess.PropertyType == typeof(object))
                        prop.PropertyAccess.SetHandler()(destination, entry.Value);
                    else
                    {
                        // Numeric types round-trip through text: the value is turned into a string
                        // and parsed with JsonParser.NumericCulture, so a parsed 42 becomes "42"
                        // and then the Int32 42. A value outside the target range makes Convert
                        // throw.
                        switch (prop.Map.PrimitiveType)
                        {
                            case DataPrimitiveType.Byte: prop.PropertyAccess.SetHandler()(destination, Convert.ToByte(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.SByte: prop.PropertyAccess.SetHandler()(destination, Convert.ToSByte(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.Int16: prop.PropertyAccess.SetHandler()(destination, Convert.ToInt16(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.UInt16: prop.PropertyAccess.SetHandler()(destination, Convert.ToUInt16(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.Int32: prop.PropertyAccess.SetHandler()(destination, Convert.ToInt32(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.UInt32: prop.PropertyAccess.SetHandler()(destination, Convert.ToUInt32(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.Int64: prop.PropertyAccess.SetHandler()(destination, Convert.ToInt64(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.UInt64: prop.PropertyAccess.SetHandler()(destination, Convert.ToUInt64(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.Single: prop.PropertyAccess.SetHandler()(destination, Convert.ToSingle(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.Double: prop.PropertyAccess.SetHandler()(destination, Convert.ToDouble(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            case DataPrimitiveType.Decimal: prop.PropertyAccess.SetHandler()(destination, Convert.ToDecimal(Convert.ToString(entry.Value), JsonParser.NumericCulture)); break;
                            // These types convert through the property map's InvokeIn inside
                            // quickSet.
                            case DataPrimitiveType.Bool: case DataPrimitiveType.DateTime: case DataPrimitiveType.TimeSpan: case DataPrimitiveType.Enum: quickSet(prop); break;
                            // Complex values are built recursively by FromValue one level deeper.
                            case DataPrimitiveType.None: prop.PropertyAccess.SetHandler()(destination, FromValue(prop.Map, entry.Value, depth + 1, options)); break;
                            case DataPrimitiveType.String:
                                {
                                    // Text that fails Uri.TryCreate leaves the property unchanged
                                    // instead of throwing.
                                    if (prop.PropertyAccess.Type == typeof(Uri))
                                    {
                                        Uri r;
                                        if (Uri.TryCreate(Convert.ToString(entry.Value), UriKind.RelativeOrAbsolute, out r))
                                            prop.PropertyAccess.SetHandler()(destination, r);
                                    }
                                    else if (prop.PropertyAccess.Type == typeof(char))
                                        prop.PropertyAccess.SetHandler()(destination, XmlConvert.ToChar(Convert.ToString(entry.Value)));
                                    else
                                    {
                                        quickSet(prop);
                                    }
                                }
                                break;
                        }
                    }

                }
            }

            // Local function sharing destination and entry with the enclosing method. It switches
            // on the property's own PrimitiveType, not its map's.
            void quickSet(IPropertyMap prop)
            {
                // Primitive types absent from both case lists, such as UInt64, match no case and
                // leave the property unset.
                switch (prop.PrimitiveType)
                {
                    case DataPrimitiveType.Bool:
                    case DataPrimitiveType.Byte:
                    case DataPrimitiveType.Char:
                    case DataPrimitiveType.DateTime:
                    case DataPrimitiveType.Decimal:
                    case DataPrimitiveType.Double:
                    case DataPrimitiveType.Enum:
                    case DataPrimitiveType.Int16:
                    case DataPrimitiveType.Int32:
                    case DataPrimitiveType.Int64:
                    case DataPrimitiveType.SByte:
                    case DataPrimitiveType.Single:
                    case DataPrimitiveType.TimeSpan:
                    case DataPrimitiveType.UInt16:
                    case DataPrimitiveType.UInt32:
                    case DataPrimitiveType.None:
                        // Conversion or setter failures are swallowed only for optional
                        // properties; for required ones the exception propagates.
                        try
                        {
                            prop.PropertyAccess.SetHandler()(destination, prop.Map.InvokeIn(entry.Value));
                        }
                        catch when (prop.IsOptional) { }
                        return;
                    // Object and String store the value as parsed. The exception is nullable
                    // value-type properties, where the value is cast to string and converted by
                    // InvokeIn.
                    case DataPrimitiveType.Object:
                    case DataPrimitiveType.String:
                        prop.PropertyAccess.SetHandler()(destination, prop.IsValueType && prop.IsNullable ? prop.Map.InvokeIn((string)entry.Value) : entry.Value);
                        return;
                }
            }
        }
    }

    /// <summary>
    /// Provides options to parsing the JSON
    /// </summary>
    public class JsonParseOptions
    {
        /// <summary>
        /// Backing fields with no initializers, so MaximumDepth and MaximumSize start at zero and
        /// Comparison starts null.
        /// </summary>
        int _maxDepth;
        long _maxSize;
        StringComparer _comparison;

        /// <summary>
        /// Returns or sets the max depth to parse to.
        /// </summary>
        public int MaximumDepth
        {
            // A MaximumDepth of zero makes every array element fail the depth check in
            // PopulateCollection, since depth + 1 is at least 1 for non-negative depths.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._maxDepth;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._maxDepth = value;
        }
        /// <summary>
        /// Returns or sets the maximum parsing size limit.
        /// </summary>
        public long MaximumSize
        {
            // Zero or a negative value turns the size check in PopulateCollection off.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._maxSize;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._maxSize = value;
            }
        }
        /// <summary>
        /// Returns or sets the string comparison to use when parsing the object.
        /// </summary>
        public StringComparer Comparison
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._comparison;
            // Null is rejected with ArgumentNullException, although the field itself starts null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._comparison = value ?? throw new ArgumentNullException();
        }
    }
}
