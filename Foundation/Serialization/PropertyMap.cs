/*
 * Describes one serializable member. It holds the reflected MemberInfo, the type map of the
 * member's value, the get and set delegates, its name, primitive kind, format string, order, depth
 * and size limits, and its emit and access rules. Each property getter returns its backing field.
 * The setters for EmitNull and EmitDefaultValue are public; the other setters are protected
 * internal, so only derived types or code in the same assembly can call them. The fields starting
 * with _optional are the ones tied to optional-type handling, through SetupForOptional and
 * SetOptionalValue.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	using Reflection;
	
	public partial class PropertyMap : IPropertyMap {
		
		#region Members
		
		/// <summary>
		/// Starts as null, so Member and the other reference-typed getters return null until these
		/// fields are assigned.
		/// </summary>
		private MemberInfo _member = null;
		private ITypeMap _propertyType = null;
		private DynamicProperty _property = null;
		private TryGetPropertyFieldDelegate _tryGet = null;
		private GetPropertyFieldDelegate _get = null;
		private SetPropertyFieldDelegate _set = null;
		private IEnumerable<Attribute> _attributes = null;
		private string _name = null;
		/// <summary>
		/// None is the same value the deserializer treats as "not a primitive"; in that case a
		/// non-null input is sent on to Deserialize instead of being kept as is.
		/// </summary>
		private DataPrimitiveType _primitive = DataPrimitiveType.None;
		private string _formatSpecifier = null;
		/// <summary>
		/// Order, the depth and size limits and IsRequired start at zero or false.
		/// </summary>
		private int _order = 0;
		private bool _required = false;
		private int _depth = 0;
		private long _size = 0L;
		/// <summary>
		/// By default a null is emitted if present, a default value is never emitted, and every
		/// access mode is allowed.
		/// </summary>
		private EmitValue _emitNull = EmitValue.IfPresent;
		private EmitValue _emitDefault = EmitValue.Never;
		private DataAccessMode _accessMode = DataAccessMode.All;
		/// <summary>
		/// These fields start as null and hold the optional wrapper's type and its get and has
		/// delegates. The has delegate uses the same GetPropertyFieldDelegate type as the getter.
		/// </summary>
		private Type _optionalType = null;
		private GetPropertyFieldDelegate _optionalGet = null;
		private GetPropertyFieldDelegate _optionalHas = null;
		
		#endregion
		
		#region Properties
		 
		/// <summary>
		/// Returns the reflected field or property that this map describes.
		/// </summary>
		public MemberInfo Member { [MethodImpl(MethodImplOptions.NoInlining)] get { return _member; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public ITypeMap ReturnValue { [MethodImpl(MethodImplOptions.NoInlining)] get { return _propertyType; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public DynamicProperty Accessor { [MethodImpl(MethodImplOptions.NoInlining)] get { return _property; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public TryGetPropertyFieldDelegate TryGetMethod { [MethodImpl(MethodImplOptions.NoInlining)] get { return _tryGet; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public GetPropertyFieldDelegate GetMethod { [MethodImpl(MethodImplOptions.NoInlining)] get { return _get; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public SetPropertyFieldDelegate SetMethod { [MethodImpl(MethodImplOptions.NoInlining)] get { return _set; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public IEnumerable<Attribute> Attributes { [MethodImpl(MethodImplOptions.NoInlining)] get { return _attributes; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return _name; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public DataPrimitiveType PrimitiveType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _primitive; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public string Format { [MethodImpl(MethodImplOptions.NoInlining)] get { return _formatSpecifier; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public int Order { [MethodImpl(MethodImplOptions.NoInlining)] get { return _order; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public bool IsRequired { [MethodImpl(MethodImplOptions.NoInlining)] get { return _required; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public int MaximumDepth { [MethodImpl(MethodImplOptions.NoInlining)] get { return _depth; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public long MaximumSize { [MethodImpl(MethodImplOptions.NoInlining)] get { return _size; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		/// <summary>
		/// Unlike the neighbouring setters, these two are public, so any caller can reach them.
		/// </summary>
		public EmitValue EmitNull { [MethodImpl(MethodImplOptions.NoInlining)] get { return _emitNull; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public EmitValue EmitDefaultValue { [MethodImpl(MethodImplOptions.NoInlining)] get { return _emitDefault; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public DataAccessMode Access { [MethodImpl(MethodImplOptions.NoInlining)] get { return _accessMode; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		
		#endregion
		
		/// <summary>
		/// Internal, so it can be called only from within the declaring assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetupForOptional() { }
		
		/// <summary>
		/// Takes the target object and the value to store through the optional path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetOptionalValue(object obj, object setTo) { }
		
	}
	
}
