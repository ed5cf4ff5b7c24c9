/*
 * Implements IServicePackageManager with no behaviour. It always reports itself unlocked and
 * returns no configuration manager, discarding any that is assigned. ManagedBy and
 * AssignDefaultContext ignore their arguments.
 */
using System.Runtime.CompilerServices;

using Foundation.Configuration;
using Foundation.Log;

namespace Foundation.Packaging
{
    public partial class UnknownServicePackageManager : IServicePackageManager
    {
        #region Properties

        public bool IsLocked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public IConfigurationManager Configuration
        {
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ManagedBy(IServicePackageManager parent)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssignDefaultContext(IAssemblyLoadContext context) { }
    }
}
