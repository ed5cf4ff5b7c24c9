/*
 * Holds a reference to a resource as four strings: catalog, name, culture and a default value. It
 * is marked for Enterprise.Serialization under the root name "resource", and each property carries
 * a key plus DataSetType.Remote and DataSetType.Absolute. Nothing is checked or derived: each
 * getter returns its field as is, and each setter stores what it is given. A field stays null
 * until it is set. BackgroundStyles.Image, Button.Image and Image.Source hold instances of this
 * class.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents
{
    [DataRoot("resource")]
    public class ResourceReference
    {

        #region Members ==============================

        private string rname;
        /// <summary>
        /// Backs DefaultValue, but the serialized key is "value" rather than the property name.
        /// </summary>
        private string rvalue;

        private string rculture;

        private string rcatalog;

        #endregion



        #region Constructors ==============================

        /// <summary>
        /// NoInlining stops the JIT from inlining this constructor and each setter below, so every
        /// one of them stays a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceReference()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("catalog", DataSetType.Remote, DataSetType.Absolute)]
        public string ResourceCatalog
        {
            get { return rcatalog; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rcatalog = value; }
        }

        /// <summary>
        /// Catalog, name and culture use the same keys here as in TextSpan.
        /// </summary>
        [DataProperty("name", DataSetType.Remote, DataSetType.Absolute)]
        public string ResourceName
        {
            get { return rname; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rname = value; }
        }

        [DataProperty("culture", DataSetType.Remote, DataSetType.Absolute)]
        public string Culture
        {
            get { return rculture; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rculture = value; }
        }

        [DataProperty("value", DataSetType.Remote, DataSetType.Absolute)]
        public string DefaultValue
        {
            get { return rvalue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rvalue = value; }
        }

        #endregion

   }
}
