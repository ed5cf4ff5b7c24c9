/*
 * Holds one binding read from document data: a target name, a path, an optional literal value and
 * a format string. Each is a plain read/write property tied to its data name by DataProperty.
 * Nothing in the class checks or resolves these values, so any of them may be null.
 */
using System;
using Bank.Online.Documents.Gestures;
using Enterprise.Serialization;
using Xamarin.Forms;
using S = Bank.Online.Documents.Styles.Serialization;

namespace Bank.Online.Documents
{
	/// <summary>
	/// Represents a binding the declares a relationship between a source of data and a target property within
	/// an application document.
	/// </summary>
	[DataRoot("binding")]
    public class DataBinding
    {
        #region Fields

        String target;
        String path;
        /// <summary>
        /// Typed as object, so it keeps whatever type the deserializer produced, with no conversion
        /// here.
        /// </summary>
        object dataValue;
        String format;

        #endregion

        #region Properties

        [DataProperty("target", DataSetType.In)]
        public String Target
        {
            get { return target; }
            set { target = value; }
        }

        [DataProperty("path", DataSetType.In)]
        public String Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// Bound under the data name 'value', while the backing field is dataValue.
        /// </summary>
        [DataProperty("value", DataSetType.In)]
        public object Value
        {
            get { return dataValue; }
            set { dataValue = value; }
        }

        [DataProperty("format", DataSetType.In)]
        public String Format
		{
			get { return format; }
			set { format = value; }
		}

		#endregion
	}
}
