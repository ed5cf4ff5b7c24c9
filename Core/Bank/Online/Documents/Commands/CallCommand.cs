/*
 * Defines a call command under CommandBase whose only value of its own is the number. The number
 * is held as a ResourceReference rather than a plain string, and its public setter stores it
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Commands
{
    /// <seealso cref="Bank.Online.Documents.Commands.CommandBase" />
    [DataRoot("call")]
    public class CallCommand : CommandBase
    {
        private ResourceReference number;

        [DataProperty("number")]
        public ResourceReference Number
        {
            get { return number; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { number = value; }
        }
    }
}
