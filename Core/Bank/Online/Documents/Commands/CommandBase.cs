/*
 * Empty abstract base for commands, tagged with the "command" data root.
 */
using Enterprise.Serialization;

namespace Bank.Online.Documents.Commands
{
    [DataRoot("command")]
    public abstract class CommandBase
    {
    }
}
