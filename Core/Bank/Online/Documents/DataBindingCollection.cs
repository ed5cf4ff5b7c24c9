/*
 * A List of DataBinding items bound under the 'bindings' root. Each constructor only forwards to
 * the matching List<T> constructor, so the class adds no behavior of its own.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.Documents
{
    [DataRoot( "bindings" )]
    public class DataBindingCollection
        : List<DataBinding>
    {
        #region Constructors

        public DataBindingCollection()
        {
        }

        public DataBindingCollection( Int32 capacity )
            : base( capacity )
        {
        }

        public DataBindingCollection( IEnumerable<DataBinding> collection )
            : base( collection )
        {
        }

        #endregion
    }
}
