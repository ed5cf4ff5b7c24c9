/*
 * Defines a web command under CommandBase that carries just a url as a ResourceReference, stored
 * as given by its public setter.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Commands
{
    /// <seealso cref="Bank.Online.Documents.Commands.CommandBase" />
    [DataRoot("web")]
    public class WebCommand : CommandBase
    {
        private ResourceReference url;

        [DataProperty("url")]
        public ResourceReference Url
        {
            get { return url; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { url = value; }
        }
    }
}
