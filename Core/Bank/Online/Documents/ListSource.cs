/*
 * Stores arbitrary objects as a list source; Refresh lets callers signal that the contents changed
 * by calling OnChanged.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.Documents
{
    [DataRoot( "list_source" )]
    public partial class ListSource
        : List<Object>, IListSource
    {
        public void Refresh()
        {
            OnChanged();
        }
    }
}
