/*
 * Represents one property or field, identified by its MemberInfo, and writes to it through a
 * stored setter delegate. SetupProperty and SetupField record the member's declared type
 * (PropertyType or FieldType), so both kinds of member share one argument-type slot. SetValue
 * hands the target and new value straight to that delegate, so the delegate must be assigned
 * before any write.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using static Foundation.Reflection.Reflector;

namespace Foundation.Reflection
{
    public partial class DynamicProperty
    {
        /// <summary>
        /// Instance members match whether public or not; static members fall outside these flags.
        /// </summary>
        private static readonly BindingFlags _bindingFlags =
            BindingFlags.Instance
            | BindingFlags.Public
            | BindingFlags.NonPublic;

        /// <summary>
        /// Static and keyed by MemberInfo, so all instances share one dictionary, built by the
        /// static constructor before the class is first used.
        /// </summary>
        private static Dictionary<MemberInfo,DynamicProperty> _cache;

        private GetPropertyFieldDelegate _quickGet;
        private SetPropertyFieldDelegate _quickSet;

        private MemberInfo _member;
        private Type _memberArgType;

        private Boolean _readable;
        private Boolean _readableExtended;

        private Boolean _writable;
        private Boolean _writableExtended;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicProperty(MemberInfo info) => MemberInfo = info;

        public MemberInfo MemberInfo { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public Type ArgumentType { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public Boolean CanRead {[MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        public Boolean CanReadPrivate { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        public Boolean CanWrite {[MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        public Boolean CanWritePrivate { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        public GetPropertyFieldDelegate GetMethod {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public SetPropertyFieldDelegate SetMethod {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupProperty(PropertyInfo member) => _memberArgType = member.PropertyType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupField(FieldInfo member) => _memberArgType = member.FieldType;

        /// <summary>
        /// Passes graph then value to _quickSet with no null or type checks of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(Object graph, Object value, Boolean nonPublic = false)
        {
            _quickSet(graph,value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DynamicProperty() => _cache = new Dictionary<MemberInfo, DynamicProperty>();
    }
}
