namespace Foundation.Routing
{
    using Foundation.Serialization;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a request content writer.
    /// </summary>
    public interface IRequestContentWriter
    {
        /// <summary>
        /// Retrieves the underlying <see cref="IRequestContent"/> instance which is being mutated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IRequestContent GetRequestContent();

        /// <summary>
        /// Merges the object into the request content body.
        /// </summary>
        /// <param name="value">The value to merge into the existing request content.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void Merge(object value);

        /// <summary>
        /// Sets the value of the request content from the provided path.
        /// </summary>
        /// <param name="path">The colon-separated path.</param>
        /// <param name="value">The value to set in the content.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void Set(string path, object value);

        /// <summary>
        /// Sets the value of the request content from the provided path.
        /// </summary>
        /// <param name="path">The colon-separated path.</param>
        /// <param name="pathStart">The starting character position.</param>
        /// <param name="value">The value to set in the content.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void Set(string path, int pathStart, object value);

        /// <summary>
        /// Inserts a provided value into a collection found at the root of the request content.
        /// </summary>
        /// <param name="value">The value to insert.</param>
        /// <param name="index">The index for the insertion.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void Insert(object value, int? index = null);

        /// <summary>
        /// Inserts a provided value into a collection found within the request content using the provided path.
        /// </summary>
        /// <param name="path">The path of the collection to insert the value into.</param>
        /// <param name="value">The value to insert.</param>
        /// <param name="index">The index for the insertion.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void Insert(string path, object value, int? index = null);

        /// <summary>
        /// Sets the value of the request content from the provided path.
        /// </summary>
        /// <param name="path">The colon-separated path.</param>
        /// <param name="pathStart">The starting character position.</param>
        /// <param name="value">The value to set in the content.</param>
        /// <param name="index">The index for the insertion.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void Insert(string path, int pathStart, object value, int? index = null);

        /// <summary>
        /// Inserts a range of values into a collection found at the root of the request content.
        /// </summary>
        /// <param name="values">The collection of item values to insert.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void InsertRange(IEnumerable<object> values);

        /// <summary>
        /// Inserts a range of values into a collection found at the root of the request content using the provided path.
        /// </summary>
        /// <param name="path">The path of the collection to insert the value into.</param>
        /// <param name="values">The collection of item values to insert.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void InsertRange(string path, IEnumerable<object> values);

        /// <summary>
        /// Inserts a range of values into a collection found at the root of the request content using the provided path.
        /// </summary>
        /// <param name="path">The path of the collection to insert the value into.</param>
        /// <param name="pathStart">The starting character position.</param>
        /// <param name="values">The collection of item values to insert.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void InsertRange(string path, int pathStart, IEnumerable<object> values);

        /// <summary>
        /// Removes a property from the root of the request content.
        /// </summary>
        /// <param name="path">The name of the property to remove.</param>
        /// <param name="pathStart">The position of the name to remove in the path.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool Remove(string path, int pathStart = 0);

        /// <summary>
        /// Removes an item from a top-level collection in the request content.
        /// </summary>
        /// <param name="removeIndex">The index of the item to remove from the request content.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void RemoveAt(int removeIndex);

        /// <summary>
        /// Removes an item from a collection located at the provided path in the request content.
        /// </summary>
        /// <param name="path">The path of the collection with the item to remove.</param>
        /// <param name="removeIndex">The index of the item to remove from the request content.</param>
        /// <param name="pathStart">The position of the name to remove in the path.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool RemoveAt(string path, int removeIndex, int pathStart = 0);
    }
}
