using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

using Enterprise.Reflection;
using Enterprise.Reflection.Casting;
using Enterprise.Reflection.Extensions;

namespace Enterprise.Serialization
{
	/// <summary>
	/// This is a place holder class for development used to serialize json-centric data.  
	/// </summary>
	public partial class JsonTypeSerializer
	{
		public const string TypeField = "$type";
		public const string ItemsField = "$values";

		private SerializationMap _instructions;

		private static Type _nullableType = typeof( Nullable<> );

		[MethodImpl( MethodImplOptions.NoInlining )]
		/// <summary>
		/// Initializes a new instance of the <see cref="JsonTypeSerializer"/> class.
		/// </summary>
		/// <param name="asType">As type.</param>
		public JsonTypeSerializer( Type asType )
		{
			Instructions = SerializationMaps.GetMap( asType );
		}

		//--------------------------------------------------------------------------------
		// Constructor and Properties
		//------------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		public JsonTypeSerializer( SerializationMap instructions )
		{
			// Prepare deserialization parser instructions
			Instructions = instructions;
		}

		/// <summary>
		/// Sets the instructions.
		/// </summary>
		protected SerializationMap Instructions
		{ get { return _instructions; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				// Initialize instructions for a given type
				_instructions = value;
			}
		}

		//------------------------------------------------------------------------------------------
		// Serializer methods
		//------------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		public virtual void Serialize( object graph, TextWriter writer, JsonSerializationOptions options = null )
		{
			if( graph != null )
			{
				StringBuilder output = new StringBuilder();
				Serialize( graph, output, options );

				writer.Write( output.ToString() );
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public virtual void Serialize( object graph, StringBuilder output, JsonSerializationOptions options = null )
		{
			if( graph != null )
			{
				SerializePackage( graph, output, options );
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void SerializePackage( object graph, StringBuilder output, JsonSerializationOptions options = null )
		{
			// Identify type of incoming asset to produce a serialized collection of values
			Type responsible;
			Dictionary<string,object> result = BuildDictionary( graph, 0, options, null, null, null, null, out responsible );

			// Test to see if this is type was requested as a collection, if so, unroll the collcection
			SerializeComplex( result, output );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SerializeComplex( Dictionary<string,object> complex, StringBuilder output )
		{
			// An incoming object is a 'complex' type (multi-valued class), render name-value pair as string to output stream
			var head = new List<string>();
			var tail = new List<string>();

			// A JsonGraphSerializerBaseMap being supported has a singular serialization map per type; now serializing the map test the base
			var myval = new StringBuilder();

			myval.Append( "{" );
			foreach( var pair in complex )
			{
				if( pair.Value != null )
				{
					if( pair.Key == "_values" )
					{
						List<string> parts = new List<string>(
							((List<object>)pair.Value).ConvertAll<string>( ( something ) => { return something.ToString(); } ).ToArray() );

						tail.Add( string.Concat( "\"", pair.Key, "\":[", string.Join( ",", parts ), "]" ) );
					}
					else
					{
						head.Add( string.Concat( "\"", pair.Key, "\":", Json.Render( pair.Value ) ) );
					}
				}
			}

			// Outputting completed 'complex type' object indicator
			tail.AddRange( head );
			myval.Append( String.Join( ",", tail ) );
			myval.Append( "}" );

			output.Append( myval.ToString() );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SerializeArray( ICollection array, StringBuilder output )
		{
			output.Append( Json.Render( array ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SerializePrimitive( object value, StringBuilder output )
		{
			if( value is Boolean )
			{
				output.Append( (bool)value ? "true" : "false" );
			}
			else if( value is Byte || value is SByte || value is Int16 || value is Int32 || value is Int64 )
			{
				output.Append( value.ToString() );
			}
			else if( value is string )
			{
				SerializeString( (string)value, output );
			}
			else
			{
				throw new InvalidOperationException("ACS - Could not resolve type of a primitive being serialized.");
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SerializeString( string value, StringBuilder output )
		{
			output.Append( Json.Render( value ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void CheckForDerivedType( JsonSerializationOptions options, IDictionary<string,object> values )
		{
			if( ( options == null || options.DetailType ) && _instructions.DerivedTypeMap != null && _instructions.DerivedTypeMap.Count > 0 && _instructions.Name != null )
			{
				var implementation = new UrlTag( _instructions.Namespace );
				implementation.AddParam( _instructions.Name );
				SetProperty( values, TypeField, implementation, null );
			}
		}

		//--------------------------------------------------------
		// Load methods for building dictionaries used in a render
		//--------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void SetProperty( IDictionary<string,object> values, string name, object value, bool? emitNulls )
		{
			// A property set requires at least a member name to avoid trouble dowinstream of output
			if( name != null )
			{
				// Select setting for emitting nulls
				Boolean nulls = emitNulls == null ? ( _instructions.PrivateGetterAccess == true ? false : true ) : (bool)emitNulls;

				// Only define a property value one time - based on the handshake present
				if( !values.ContainsKey( name ) )
				{
					if( value != null )
					{
						values[name] = value;
					}
					else
					{
						if( nulls )
						{
							values[name] = null;
						}
					}
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void MergeProperties( IDictionary<string, object> values, IDictionary<string, object> append, bool? emitNulls )
		{
			if( append != null )
			{
				foreach( var pair in append )
				{
					SetProperty( values, pair.Key, pair.Value, emitNulls );
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void SetOutput( JsonSerializationOptions options, IDataOutputMap map )
		{
			// Handle output logic bypasses
			if( options == null || options.ResultFilter == DataResultFilter.None || map!=null )
			{
				switch( ( map != null ? map.Compression : ( options != null ? options.OutputCompression : DataOutputCompression.None ) ) )
				{
					case DataOutputCompression.None:

						break;

					case DataOutputCompression.Data:

						break;

					case DataOutputCompression.Name:

						break;
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void AppendAttribute( DataBaseMap map, IDictionary<string, object> values, object graph, JsonSerializationOptions options )
		{
			var next = options.Track( options.IsReplay ? options.CurrentItem : graph );

			if( !options.IsReplay || ( options.IsReplay && options.CurrentItem == next ) )
			{
				// Descent into next member; accessing the value may create a 'node ref' object - The bool is not used (yet) because there is no easy way to know 'first'
				DataBaseMap.IValue value = map.GetValue( next );

				// Simlpy updating mapper's value to keep the API for map intact
				map.ValidateForSet();

				// Default inspections for complex children
				if( value.Value != null )
				{
					// Set property on output
					DataValue attr = (DataValue)value.Value;

					using( var write = new StringWriter() )
					{
						attr.Embed( write );
						string strValue = write.ToString();

						SetProperty( values, map.TypeName, strValue, true );
					}
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void AppendProperty( DataPropertyMap map, IDictionary<string, object> values, object graph, int depth, JsonSerializationOptions options )
		{
			// Take next step into the object and evaluate where the int is situated
			var next = options.Track( options.IsReplay ? options.CurrentItem : ( map.IsRoot ? graph : ( new Link( options.CurrentItem, map.Node.PropertyName, map.Node.PropertyIndex ) ).Get() ) );
			var root = BuildDictionary( next, depth + 1, options, map );

			// Use JsonSerializationOptions if emit nulls is true/false or defined
			bool nulls = options.EmitNulls != null ? ((bool)options.EmitNulls) : ( map.Mutators.PrivateGetterAccess == true ? false : true );
			SetProperty( values, map.TypeName, root, nulls );

			CheckForDerivedType( options, root );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void AppendList( DataListMap map, IDictionary<string, object> values, object graph, int depth, JsonSerializationOptions options )
		{
			ICollection list = null;

			// Iterating over list feature provided by underlying API's and grabs the associated object for map declartion
			var next = options.Track( options.IsReplay ? options.CurrentItem : ( map.IsRoot ? graph : ( new Link( options.CurrentItem, map.Node.PropertyName, map.Node.PropertyIndex ) ).Get() ) ) ;

			// Handle output logic bypasses
			if( options.MemberFilter == DataMemberMask.Robust || map.HasAttributes )
			{
				// Access or create a list for template's iterator to execute foreach
				ICollection collect = (ICollection)( !map.IsRoot ? map.Getter.Invoke( next ) : next );

				// Test for null/empty collection - empty just means the element won't show
				if( collect != null && collect.Count > 0 )
				{
					// Some developers may target (anyway possible) an index within a collection - ensure this is actually a list and not a strange map set
					if( options.IsReplay || options.ResultFilter == DataResultFilter.None || ( ( options.ResultFilter & DataResultFilter.Indexed ) == DataResultFilter.Indexed ) )
					{
						// Targeted node && Test if this is an indexed property if so, do not include the wrapper for list
						if( !map.IsIndexable || options.ResultFilter == DataResultFilter.None )
						{
							// Simply set the node value
							if( map.Eligibility == DataEligibility.ReadWrite )
							{
								// Expansive CLR check ensures the new object returned is both ICollection and IList < Type > - assumption is that empty slots in arrays may not be identified
								ICollection test = map.AssignValue( collect );
								if( test is IList )
								{
									if( test.Count > 0 )
									{
										list = (ICollection)map.AssignValue( collect );
									}
								}
								else
								{
									if( test != null )
									{
										list = MapFactory.BuildEmpty( map.Type );
										foreach( var member in test )
										{
											((IList)list).Add( member );
										}
									}
								}
							}
						}
						else
						{
							// All targeted selections should be expanded and shared at root level of output to avoid wrapping the members
							list = collect;
						}
					}

					// Serialize with nulls set
					if( list != null )
					{
						var create = new List<object>();

						// Value could be resolved through a getter or is null, so iterate must occur within assignment block
						foreach( var pair in (IList)list )
						{
							// Iterating over members in the collection
							options.Track( pair );
							var sub = BuildDictionary( pair, depth + 1, options, map );

							// Defer null emit to options, then map settings, gracefully resolve nulls
							if( ( options.EmitNulls == null ? ( map.Mutators.PrivateGetterAccess == true ? false : true ) : (bool)options.EmitNulls ) )
							{
								create.Add( sub );
							}
							else
							{
								if( sub.Count > 0 )
								{
									create.Add( sub );
								}
							}
						}
						SetProperty( values, map.TypeName, create, null );
					}
				}
			}
		}
	}
}
