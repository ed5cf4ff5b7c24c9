/*
 * Describes one dependency to look up: its type, an optional key name, a service name and version,
 * discoverable and failover flags, and an optional default value. Every setter except
 * DefaultType's is protected internal, so only this assembly or derived types fill a locator in,
 * while any caller can read it. HasDefaultValue is kept apart from DefaultValue so a null default
 * can be told from no default at all.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
	public partial class DependencyLocator : IDependencyLocator
	{
		private Type _dependencyType;
		private string _keyName;
		private string _serviceName;
		private string _serviceVersion;
		private bool _isDiscoverable;
		private bool _failover;
		private bool _hasDefaultValue;
		private object _defaultValue;
		private IDependencyType _defaultType;
		/// <summary>
		/// Static, so all locators share one IDependencyType cache keyed by Type;
		/// ConcurrentDictionary lets threads add entries without a separate lock.
		/// </summary>
		private static readonly ConcurrentDictionary<Type, IDependencyType> _defaultTypes = new ConcurrentDictionary<Type, IDependencyType>();



		public Type DependencyType { get { return _dependencyType; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _dependencyType = value; } }

		public string KeyName { get { return _keyName; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _keyName = value; } }

		public string ServiceName { get { return _serviceName; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _serviceName = value; } }

		public string ServiceVersion { get { return _serviceVersion; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _serviceVersion = value; } }

		public bool IsDiscoverable { get { return _isDiscoverable; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _isDiscoverable = value; } }

		public bool Failover { get { return _failover; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _failover = value; } }

		public bool HasDefaultValue { get { return _hasDefaultValue; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _hasDefaultValue = value; } }

		public object DefaultValue { get { return _defaultValue; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _defaultValue = value; } }

		public Type DefaultType { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
	}
}
