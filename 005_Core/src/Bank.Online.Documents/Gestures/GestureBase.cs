using System.Runtime.CompilerServices;
using Bank.Online.Documents.Commands;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Gestures
{
    [DataRoot("gesture")]
    public abstract class GestureBase
    {
        private CommandBase command;

        private NavigationScope scope;

        private string scopeTarget;

        private bool? animated;

        [DataProperty("command")]
        public CommandBase Command
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("scope")]
        public NavigationScope Scope
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("scope_target")]
        public string ScopeTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("animated")]
        public bool? Animated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
