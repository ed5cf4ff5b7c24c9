using System.Runtime.CompilerServices;

namespace Foundation.ServiceModel
{
    /// <summary>
    /// Defines a basic implementarion of <see cref="IServiceClientEvents" /> that allows to intercept service events synchronously.
    /// </summary>
    public class ServiceClientEvents : IServiceClientEvents
    {
        /// <summary>
        /// Fields keep their default values until set: every flag is false, and ThrowForActors is
        /// the enum's zero value.
        /// </summary>
        private bool _notFoundOnNull;
        private bool _throwOnFault;
        private bool _faultOnInner;
        private bool _throwTaskExceptions;
        /// <summary>
        /// ThrowForActors holds a flags value. AnomalyHelpers tests bits such as Send with a
        /// bitwise AND, so several actors can be combined here.
        /// </summary>
        private AnomalyActors _throwForActors;

        /// <summary>
        /// Gets or sets a value of a boolean indicating whether a <see cref="Status.NotFound"/> response willbe raised in place of a single entity result been a null value.
        /// </summary>
        public bool NotFoundOnNull {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _notFoundOnNull = value; }
        }

        /// <summary>
        /// Gets or sets a value of a boolean indicating whether a service response should be directly thrown.
        /// </summary>
        public bool ThrowOnFault {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _throwOnFault = value; }
        }

        /// <summary>
        /// Gets or sets a value of a boolean indicating whether a fault should be raised when the inner result has no data.
        /// </summary>
        public bool FaultOnInner {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _faultOnInner = value; }
        }

        /// <summary>
        /// Gets or sets a value of a boolean indicating whether a task exception will be raised for the originating call.
        /// </summary>
        public bool ThrowTaskExceptions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _throwTaskExceptions = value; }
        }

        /// <summary>
        /// Gets or sets a value describing for which anomaly actors the service response should be thrown.
        /// </summary>
        public AnomalyActors ThrowForActors {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _throwForActors = value; }
        }
    }
}
