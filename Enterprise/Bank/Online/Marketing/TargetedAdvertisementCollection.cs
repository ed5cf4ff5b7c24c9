using Enterprise;
using Enterprise.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bank.Online.Marketing
{
    /// <summary>
    /// TargetedAdvertisementCollection
    /// </summary>
    [DataRoot("advertisements"), CollectionDataContract(Name = "TargetedAdvertisementCollection", Namespace = "http://schemas.bankportal.example/bank/online/marketing")]
    public class TargetedAdvertisementCollection : List<TargetedAdvertisement>
    {
        #region Enums
        #endregion

        #region Fields
        #endregion

        #region Properties
        #endregion

        #region Constructors





        /// <summary>
        /// Initializes a new instance of the <see cref="TargetedAdvertisementCollection" /> class.
        /// </summary>
        public TargetedAdvertisementCollection() : base() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetedAdvertisementCollection" /> class.
        /// </summary>
        public TargetedAdvertisementCollection(int capacity) : base(capacity) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetedAdvertisementCollection" /> class.
        /// </summary>
        public TargetedAdvertisementCollection(IEnumerable<TargetedAdvertisement> collection) : base(collection) { }
        #endregion

        #region Methods
        #endregion
    }
}
