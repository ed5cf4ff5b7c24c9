/*
 * Forms the abstract base for gestures. Each gesture holds the command it refers to, a navigation
 * scope with an optional scope target, and an optional animated flag. Only derived types such as
 * TapGesture can be created, and they inherit these four values unchanged.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Commands;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Gestures
{
    [DataRoot("gesture")]
    public abstract class GestureBase
    {
        /// <summary>
        /// Typed as CommandBase, so any derived command such as CallCommand, DocumentCommand or
        /// WebCommand can be assigned here.
        /// </summary>
        private CommandBase command;

        private NavigationScope scope;

        private string scopeTarget;

        private bool? animated;

        [DataProperty("command")]
        public CommandBase Command
        {
            get { return command; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { command = value; }
        }

        [DataProperty("scope")]
        public NavigationScope Scope
        {
            get { return scope; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { scope = value; }
        }

        [DataProperty("scope_target")]
        public string ScopeTarget
        {
            get { return scopeTarget; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { scopeTarget = value; }
        }

        [DataProperty("animated")]
        public bool? Animated
        {
            get { return animated; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { animated = value; }
        }
    }
}
