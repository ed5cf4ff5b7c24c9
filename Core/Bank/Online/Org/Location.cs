using Bank.Online.Contacts;
using Enterprise.Geography;
using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Org
{
    //=======================================================================
    // Type: Location
    //
    /// <summary>
    /// Represents a branch in the system.
    /// </summary>
    //=======================================================================
    [DataRoot("location")]
    [DataContract(Name = "Location", Namespace = "http://schemas.contoso.example/bank/online/org")]
    //=======================================================================
    public class Location
    {
        #region Constructors and Destructors

        //-------------------------------------------------------------------
        public Location()
        //-------------------------------------------------------------------
        {
        }

        #endregion
        
        #region Fields

        // Id
        private string id;

        // Number
        private int number = 0;

        // Name
        private string name;
        
        // Institution 
        private Institution institution;
        
        // Type 
        private LocationType locationType;
        
        // StoreType
        private LocationStoreType storeType;

        // Address
        private DomesticAddress address = null;
        
        // PhoneNumbers 
        private PhoneNumberCollection phoneNumbers = null;

        // Lobby Hours
        private LocationHoursCollection lobby = null;
        
        // Drivethru Hours
        private LocationHoursCollection driveThru = null;

        // Services
        private LocationServiceCollection services = null;
        
        // UpcomingEvents
        private LocationEventCollection upcomingEvents = null;
        
        // Distance
        private GeographicDistance distance;
        
        #endregion
        
        #region Public Properties
        
        #region Id

        /// <summary>
        /// Gets or sets the id of the location.
        /// </summary>
        //-------------------------------------------------------------------
        public string Id
        //-------------------------------------------------------------------
        {
            get { return this.id; }
            set { this.id = value; }
        } // Id

        #endregion
        
        #region Number

        /// <summary>
        /// Gets or sets the branch number.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("number", DataSetType.Readable)]
        [DataMember]
        public int Number
        //-------------------------------------------------------------------
        {
            get { return this.number; }
            set { this.number = value; }
        } // Number

        #endregion
        
        #region Name

        /// <summary>
        /// Gets or sets the branch given name.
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
         
        #region Institution

        /// <summary>
        /// Gets or sets the branch assoication.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("institution", DataSetType.Readable)]
        [DataMember]
        public Institution Institution
        //-------------------------------------------------------------------
        {
            get { return this.institution; }
            set { this.institution = value; }
        } // Institution

        #endregion
        
        #region Type

        /// <summary>
        /// Gets or sets the type of the branch.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("type", DataSetType.Readable)]
        [DataMember]
        public LocationType Type
        //-------------------------------------------------------------------
        {
            get { return this.locationType; }
            set { this.locationType = value; }
        } //Type

        #endregion
        
        #region StoreType

        /// <summary>
        /// Gets or sets the type of the branch's store.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("store_type", DataSetType.Readable)]
        [DataMember]
        public LocationStoreType StoreType
        //-------------------------------------------------------------------
        {
            get { return this.storeType; }
            set { this.storeType = value; }
        } // StoreType

        #endregion
        
        #region Address
        /// <summary>
        /// Gets or sets the branches address.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("address", DataSetType.Readable)]
        [DataMember]
        public DomesticAddress Address
        //-------------------------------------------------------------------
        {
            get { return this.address; }
            set { this.address = value; }
        } //Address

        #endregion
        
        #region PhoneNumbers

        /// <summary>
        /// Gets or sets optional collection of phone numbers for this location.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("phone_numbers", DataSetType.Readable)]
        [DataMember]
        public PhoneNumberCollection PhoneNumbers
        //-------------------------------------------------------------------
        {
            get { return this.phoneNumbers; }
            set { this.phoneNumbers = value; }
        } //PhoneNumbers

        #endregion
        
        #region Lobby

        /// <summary>
        /// Gets or sets the current days lobby operating hours.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("lobby", DataSetType.Readable)]
        [DataMember]
        public LocationHoursCollection Lobby
        //-------------------------------------------------------------------
        {
            get { return this.lobby; }
            set { this.lobby = value; }
        } // Lobby

        #endregion
        
        #region DriveThru

        /// <summary>
        /// Gets or sets the current days drivethru operating hours.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("drivethru", DataSetType.Readable)]
        [DataMember]
        public LocationHoursCollection DriveThru
        //-------------------------------------------------------------------
        {
            get { return this.driveThru; }
            set { this.driveThru = value; }
        } //DriveThru

        #endregion
        
        #region Services

        /// <summary>
        /// Gets or sets the services supported by this location.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("services", DataSetType.Readable)]
        [DataMember]
        public LocationServiceCollection Services
        //-------------------------------------------------------------------
        {
            get { return this.services; }
            set { this.services = value; }
        } //services

        #endregion
        
        #region UpcomingEvents

        /// <summary>
        /// Gets or sets the upcoming events.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("upcoming_events", DataSetType.Readable)]
        [DataMember]
        public LocationEventCollection UpcomingEvents
        //-------------------------------------------------------------------
        {
            get { return this.upcomingEvents; }
            set { this.upcomingEvents = value; }
        } //UpcomingEvents

        #endregion
        
        #region Distance

        /// <summary>
        /// Gets or sets the distance of the location from the provided search coordinate.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("distance", DataSetType.Readable)]
        [DataMember]
        public GeographicDistance Distance
        //-------------------------------------------------------------------
        {
            get { return this.distance; }
            set { this.distance = value; }
        } //Distance

        #endregion
        
        #endregion
        
    } // Location

} // Bank.Online.Org
