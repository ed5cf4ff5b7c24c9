/*
 * Extends DependencyLocator with the reflection data for one member: its MemberInfo, a
 * DynamicProperty accessor, and getter and setter delegates. The constructor and every setter are
 * protected internal, so only this assembly or derived types can create and fill an instance,
 * while any caller can read the values. Nothing here links the four values to each other or checks
 * them for null.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

using Foundation.Discovery;
using Foundation.Log;
using Foundation.Reflection;

namespace Foundation.Serialization
{
    /// <summary>
    /// Represents an injected dependency information object.
    /// </summary>
	public partial class DependencyMap : DependencyLocator, IDependencyMap
	{
        #region Objects

		private MemberInfo member;
		private DynamicProperty accessor;
		private GetPropertyFieldDelegate getMethod;
		private SetPropertyFieldDelegate setMethod;

		#endregion Objects

        #region DependencyMap() Constructor

		/// <summary>
		/// NoInlining stops the JIT from inlining this constructor, and the same applies to the
		/// property setters marked this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DependencyMap() : base() { }
        #endregion DependencyMap() Constructor

        #region Member Properties

		public MemberInfo Member { get { return this.member; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { this.member = value; } }
		public DynamicProperty Accessor { get { return this.accessor; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { this.accessor = value; } }
		public GetPropertyFieldDelegate GetMethod { get { return this.getMethod; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { this.getMethod = value; } }
		public SetPropertyFieldDelegate SetMethod { get { return this.setMethod; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { this.setMethod = value; } }
		#endregion Member Properties
	}
}
