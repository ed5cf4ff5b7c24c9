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

        private bool? fromCache;

        [DataProperty("uri")]
        public ResourceReference Uri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("from_cache")]
        public bool? FromCache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
