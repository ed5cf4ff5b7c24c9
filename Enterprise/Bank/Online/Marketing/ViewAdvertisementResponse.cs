using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System.Runtime.Serialization;

namespace Bank.Online.Marketing
{
    /// <summary>
    /// ViewAdvertisementResponse
    /// </summary>
    [DataRoot("response"), DataContract(Name = "ViewAdvertisementResponse", Namespace = "http://schemas.bankportal.example/bank/online/marketing")]
    public class ViewAdvertisementResponse : Ack
    {
        #region Fields

        private AdvertisementCollection _advertisements;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the advertisements.
        /// </summary>
        /// <value>
        /// The advertisements.
        /// </value>
        [DataMember]
        [DataProperty("advertisements", DataSetType.Content, DataSetType.Inherit)]
        public AdvertisementCollection Advertisements
        { get { return this._advertisements; }
            set
            {
                this._advertisements = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewAdvertisementResponse"/> class.
        /// </summary>
        public ViewAdvertisementResponse()
        {
        }
        #endregion

    }
}
