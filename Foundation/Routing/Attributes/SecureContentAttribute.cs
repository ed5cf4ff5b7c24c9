using System;
using Foundation.Security;
using System.Runtime.CompilerServices;

namespace Foundation.Routing.Attributes
{
    /// <summary>
    /// Whenever included with a declaration of a route or a route group, all
    /// dependent routes will be required to use a secure demand service provider.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | 
        AttributeTargets.Class, 
		AllowMultiple = false, 
		Inherited = false)]
    public class SecureContentAttribute 
		: Attribute, IRouteEntryCondition
    {
		private Boolean _secure;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecureContentAttribute() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecureContentAttribute(bool required) => _secure = required;
		
		public Boolean IsSecure { get => _secure; set => _secure = value; }
	}
}
