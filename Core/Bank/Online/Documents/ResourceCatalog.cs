/*
 * Maps string keys to string values under the 'catalog' root, using the default comparer, so key
 * lookups are ordinal and case-sensitive.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.Documents
{
    [DataRoot( "catalog" )]
    public class ResourceCatalog
        : Dictionary<String, String>
    {
        #region Constructors

        public ResourceCatalog()
        {
        }

        #endregion
    }
}
