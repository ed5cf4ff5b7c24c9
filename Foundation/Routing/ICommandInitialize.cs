namespace Foundation.Routing
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a command which can be initialized.
    /// </summary>
    public interface ICommandInitialize
    {
        /// <summary>
        /// Initializes the command with the provided arguments.
        /// </summary>
        /// <param name="args">The command initialization arguments.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void Initialize(IList<object> args);
    }
}
