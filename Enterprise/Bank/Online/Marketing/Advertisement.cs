using Enterprise;
using Enterprise.ContentManagement;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Marketing
{
    /// <summary>
    /// Advertisement
    /// </summary>
    [DataRoot("advertisement"), DataContract(Name = "Advertisement", Namespace = "http://schemas.bankportal.example/bank/online/marketing")]
    public class Advertisement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the content URI.
        /// </summary>
        /// <value>
        /// The content URI.
        /// </value>
        [DataMember]
        [DataProperty("uri", DataSetType.Content, DataSetType.Inherit)]
        public string Uri
        { get { return this._uri; }
            set
            {
                this._uri = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the advertisement.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        [DataProperty("name", DataSetType.Content, DataSetType.Inherit)]
        public string Name
        { get { return this._name; }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [content deferred].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [content deferred]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [DataProperty("content_deferred", DataSetType.Content, DataSetType.Inherit)]
        public bool ContentDeferred
        { get { return this._isContentDeferred; }
            set
            {
                this._isContentDeferred = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is user specific].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is user specific]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [DataProperty("user_specific", DataSetType.Content, DataSetType.Inherit)]
        public bool IsUserSpecific
        { get { return this._isUserSpecific; }
            set
            {
                this._isUserSpecific = value;
            }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [DataMember]
        [DataProperty("title", DataSetType.Content, DataSetType.Inherit)]
        public string Title
        { get { return this._title; }
            set
            {
                this._title = value;
            }
        }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        [DataMember]
        [DataProperty("body", DataSetType.Content, DataSetType.Inherit)]
        public Content Body
        { get { return this._body; }
            set
            {
                this._body = value;
            }
        }

        /// <summary>
        /// Gets or sets the style.
        /// </summary>
        /// <value>
        /// The style.
        /// </value>
        [DataMember]
        [DataProperty("style", DataSetType.Content, DataSetType.Inherit)]
        public string Style
        { get { return this._style; }
            set
            {
                this._style = value;
            }
        }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>
        /// The priority.
        /// </value>
        [DataMember]
        [DataAttribute("priority", DataSetType.Content)]
        public int? Priority
        { get { return this._priority; }
            set
            {
                this._priority = value;
            }
        }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        [DataMember]
        [DataProperty("content", DataSetType.Content, DataSetType.Inherit)]
        public string Content
        { get { return this._content; }
            set
            {
                this._content = value;
            }
        }

        #endregion

        #region Fields

        private string _uri;
        private string _name;
        private bool _isContentDeferred;
        private bool _isUserSpecific;
        private string _title;
        private Content _body;
        private string _style;
        private int? _priority;
        private string _content;

        #endregion

        #region Enums
        #endregion

        #region Constructors





        /// <summary>
        /// Initializes a new instance of the <see cref="Advertisement" /> class.
        /// </summary>
        public Advertisement()
        {
        }
        #endregion

        #region Methods
        #endregion
    }
}
