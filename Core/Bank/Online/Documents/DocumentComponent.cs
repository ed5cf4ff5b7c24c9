/*
 * Base for document nodes. A subclass turns its node into a Xamarin.Forms Element through Build,
 * while this class only carries the id, bindings, style sheet and gestures read from data, and any
 * of these may be null.
 */
using System;
using Bank.Online.Documents.Gestures;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;
using Xamarin.Forms;
using S = Bank.Online.Documents.Styles.Serialization;

namespace Bank.Online.Documents
{
	public abstract class DocumentComponent
    {
        #region Fields

        String id;
		DataBindingCollection bindings;
		StyleSheet style;
		GestureCollection gestures;

		#endregion

		#region Abstracts

		/// <summary>
		/// Implementations receive the shared DocumentContext and, for a nested node, its enclosing
		/// component; parent defaults to null for a root node.
		/// </summary>
		public abstract Element Build( DocumentContext context, DocumentComponent parent = null );

		#endregion

		#region Properties

		[DataProperty("id", DataSetType.In)]
		public String Id
		{
			get { return id; }
			set { id = value; }
		}

		[DataProperty("bindings", DataSetType.In)]
		public DataBindingCollection Bindings
		{
			get { return bindings; }
			set { bindings = value; }
		}

		[DataProperty( "style", DataSetType.In )]
		public StyleSheet Style
		{
			get { return style; }
			set { style = value; }
		}

		[DataProperty( "gestures", DataSetType.In )]
		public GestureCollection Gestures
		{
			get { return gestures; }
			set { gestures = value; }
		}

        #endregion
    }
}
