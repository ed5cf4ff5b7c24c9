using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Org
{
    //=======================================================================
    // Type: Institution
    //
    /// <summary>
    /// Represents an institution in the system.
    /// </summary>
    //=======================================================================
    [DataRoot("institution")]
    [DataContract(Name = "Institution", Namespace = "http://schemas.contoso.example/bank/online/org")]
    public class Institution
    {
        #region Fields

        // Id 
        private int id;
        
        // Name
        private string name;
        
        // ShortName
        private string shortName;
        
        #endregion
        
        #region Public Static Properties
        
        /// <summary>
        /// Gets an unknown institution.
        /// </summary>
        //-------------------------------------------------------------------
        public static Institution Unknown
        //-------------------------------------------------------------------
        {
            get { return new Institution(); }
        } // Unknown
        
        #endregion
        
        #region Public Properties
        
        #region Id

        /// <summary>
        /// Gets the branch identifier.
        /// </summary>
        //-------------------------------------------------------------------
        [IgnoreData]
        [IgnoreDataMember]
        public int Id
        //-------------------------------------------------------------------
        {
            get { return this.id; }
            set { this.id = value; }
        } //Id

        #endregion
        
        #region Name

        /// <summary>
        /// Gets the branch given name.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("name", DataSetType.Readable)]
        [DataMember]
        public string Name
        //-------------------------------------------------------------------
        {
            get { return this.name; }
            set { this.name = value; }
        } // Name

        #endregion
        
        #region ShortName

        /// <summary>
        /// Gets the name of the how we refer to this branch to
        /// our customers.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("short_name", DataSetType.Readable)]
        [DataMember]
        public string ShortName
        //-------------------------------------------------------------------
        {
            get { return this.shortName; }
            set { this.shortName = value; }
        } // ShortName
        #endregion
        
        #endregion
        
    } // Institution

} // Bank.Online.Org
