using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
    /// <summary>
    /// Represents meta dynamic property implementation, which can be used to obtain, inspect, get and set properties and fields.
    /// </summary>
    public partial class DynamicProperty
    {
        /// <summary>
        /// A map dictionary of member-to-property wrapper.
        /// </summary>
        private static Dictionary<MemberInfo, DynamicProperty> _cache = new Dictionary<MemberInfo, DynamicProperty>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicProperty"/> class.
        /// </summary>
        /// <param name="info"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicProperty(MemberInfo info)
        {
            // Store the base property information instance.
            this.MemberInfo = info;
            if (MemberInfo.MemberType == MemberTypes.Field)
            {
                // This is a field, so we have more details...
                FieldInfo details = ((FieldInfo)info);

                // Store the field setting(s).
                this.CanWrite = true;
                this.CanRead = true;
                this.ArgumentType = details.FieldType;
            }
            else
            {
                PropertyInfo details = (PropertyInfo)info;

                // Store the invocation property setting(s).
                this.CanWrite = details.CanWrite;
                this.CanRead = details.CanRead;
                this.ArgumentType = details.PropertyType;
            }
        }

        /// <summary>
        /// Returns the member associated with this instance (may be property or field).
        /// </summary>
        /// <returns>The base member instance.</returns>
        public MemberInfo MemberInfo { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the argument type for the property.
        /// </summary>
        /// <value>The type of the argument.</value>
        public Type ArgumentType { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets a value indicating if the property can be read.
        /// </summary>
        /// <value><c>true</c> if this instance can read; otherwise, <c>false</c>.</value>
        public Boolean CanRead { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets a value indicating if the property can be written to.
        /// </summary>
        /// <value><c>true</c> if this instance can write; otherwise, <c>false</c>.</value>
        public Boolean CanWrite { [MethodImpl(MethodImplOptions.NoInlining)]private set; [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Sets the value.
        /// </summary>
		/// <param name="graph">The graph.</param>
		/// <param name="value">The value.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(Object graph, Object value, Boolean nonPublic = false)
        {
            if (MemberInfo.MemberType == MemberTypes.Field)
            {
                // This is a field, so we have more details...
                FieldInfo details = ((FieldInfo)MemberInfo);

                // Set the field value.
                details.SetValue(graph, value);
            }
            else
            {
                PropertyInfo details = (PropertyInfo)MemberInfo;
                
                try
                {
                    // This is a writable property...
                    details.SetValue(graph, value);
                }
                catch
                {
                    
                }
            }
        }
    }
}
