/*
 * Keeps DocumentComponent items in list order under the 'documents' root. The constructors only
 * forward to List<T>, so entries can be any concrete component subclass, and null entries are
 * accepted.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.Documents
{
    [DataRoot( "documents" )]
    public class DocumentCollection
        : List<DocumentComponent>
    {
        #region Constructors

        public DocumentCollection()
        {
        }

        public DocumentCollection( Int32 capacity )
            : base( capacity )
        {
        }

        public DocumentCollection( IEnumerable<DocumentComponent> collection )
            : base( collection )
        {
        }

        #endregion
    }
}
