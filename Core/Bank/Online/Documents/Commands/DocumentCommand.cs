/*
 * Defines a document command under CommandBase that carries a target uri as a ResourceReference
 * and an optional from-cache flag.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Commands
{
    /// <seealso cref="Bank.Online.Documents.Commands.CommandBase" />
    [DataRoot("document")]
    public class DocumentCommand : CommandBase
    {
        private ResourceReference uri;

        /// <summary>
        /// Nullable, so besides true and false it can stay null when the flag is not given.
        /// </summary>
        private bool? fromCache;

        [DataProperty("uri")]
        public ResourceReference Uri
        {
            get { return uri; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { uri = value; }
        }

        [DataProperty("from_cache")]
        public bool? FromCache
        {
            get { return fromCache; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fromCache = value; }
        }
    }
}
