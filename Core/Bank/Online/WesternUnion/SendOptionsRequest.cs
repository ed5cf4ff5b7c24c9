/*
 * Request rooted as request that holds a single string; unlike the responses, it has no base
 * class.
 */
namespace Bank.Online.WesternUnion
{
    using Enterprise.Serialization;

    [DataRoot("request")]
    public class SendOptionsRequest
    {
        string receiver;

        /// <summary>
        /// The property is named Receiver but is serialized as membership.
        /// </summary>
        [DataAttribute("membership", DataSetType.Optional)]
        public string Receiver
        {
            get { return this.receiver; }
            set { this.receiver = value; }
        }
    }
}
