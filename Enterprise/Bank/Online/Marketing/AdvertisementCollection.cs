using Enterprise;
using Enterprise.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bank.Online.Marketing
{
    /// <summary>
    /// AdvertisementCollection
    /// </summary>
    [DataRoot("advertisements"), CollectionDataContract(Name = "AdvertisementCollection", Namespace = "http://schemas.bankportal.example/bank/online/marketing")]
    public class AdvertisementCollection : List<Advertisement>
    {
        #region Enums
        #endregion

        #region Fields
        #endregion

        #region Properties
        #endregion

        #region Constructors





        /// <summary>
        /// Initializes a new instance of the <see cref="AdvertisementCollection" /> class.
        /// </summary>
        public AdvertisementCollection() : base() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AdvertisementCollection" /> class.
        /// </summary>
        public AdvertisementCollection(int capacity) : base(capacity) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AdvertisementCollection" /> class.
        /// </summary>
        public AdvertisementCollection(IEnumerable<Advertisement> collection) : base(collection) { }
        #endregion

        #region Methods
        #endregion
    }
}
