/*
 * Holds a shard reservation as a serializable pair of a numeric id and a URI string, each read and
 * written directly through its backing field.
 */
using System;
using Foundation.Serialization;
namespace Foundation.Discovery.Clustering
{
    [DataObject]
    public class ShardReservation : IShardReservation
    {
        private uint _id;
        private string _uri;

        [DataProperty("id")]
        public uint Id
        {
            get
            { return _id; }
            set
            { _id = value; }
        }

        /// <summary>
        /// The "uri" key names this value in serialized form.
        /// </summary>
        [DataProperty("uri")]
        public string Uri
        {
            get
            { return _uri; }
            set
            { _uri = value; }
        }

    }
}
