using Enterprise;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Marketing
{
    /// <summary>
    /// ViewAdvertisementRequest
    /// </summary>
    [DataRoot("request"), DataContract(Name = "ViewAdvertisementRequest", Namespace = "http://schemas.bankportal.example/bank/online/marketing")]
    public class ViewAdvertisementRequest
    {
        #region Fields

        private string _channel;
        private string _language;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the channel.
        /// </summary>
        /// <value>
        /// The channel.
        /// </value>
        [DataMember]
        [DataProperty("channel", DataSetType.Content, DataSetType.Inherit)]
        public string Channel
        { get { return this._channel; }
            set
            {
                this._channel = value;
            }
        }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>
        /// The language.
        /// </value>
        [DataMember]
        [DataProperty("lang", DataSetType.Content, DataSetType.Inherit)]
        public string Language
        { get { return this._language; }
            set
            {
                this._language = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewAdvertisementRequest"/> class.
        /// </summary>
        public ViewAdvertisementRequest()
        {
        }
        #endregion
    }
}
