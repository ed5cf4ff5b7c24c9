/*
 * A set of name strings tied to a ServicePackageSource, which takes part in custom collection
 * serialization and deserialization. The set holds each name at most once. A second set keeps
 * pending entries, and there is a separate lock object. The public Load is the entry point. It
 * sits beside a private LoadInternal and an internal LoadPending.
 */
using Foundation.Collections;
using Foundation.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Packaging
{
    public class AssemblyNamePackageCollection : ICustomCollectionSerialization, ICollectionSerialization, ICollectionDeserialization
	{
        private ServicePackageSource _manager;
        private HashSet<string> _names;
        private HashSet<string> _pending;
        private object _syncRoot;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public AssemblyNamePackageCollection() : this(null) { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public AssemblyNamePackageCollection(ServicePackageSource manager) { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal void ForPackageManager(ServicePackageSource manager) { }
        /// <summary>
        /// Calls LoadPackage. Called from the ServiceRegistration
        ///             when serializing the document.
        /// </summary>
        /// <param name="name"></param>
        /// <exception cref="ArgumentNullException">When <paramref name="name"/> is null </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Load(string name) { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void LoadInternal(string name) { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal void LoadPending() { }
        /// <summary>
        /// This is an explicit interface implementation, so callers reach it only through an
        /// ICollectionDeserialization reference.
        /// </summary>
        void Serialization.ICollectionDeserialization.AppendFromDeserialization(Serialization.MapDeserializationOptions options, object item) { }
    }
}
