/*
 * Holds a customer's name parts as serialized strings: display, given, middle, surname and a
 * billpay form. Only derived types and this assembly can set them.
 */
using Enterprise;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataContract(Name = "CustomerName", Namespace = "urn:bank:online:security")]
    [DataRoot("name")]
    public class CustomerName
    {

        private string _first;
        private string _given;
        private string _middle;
        private string _surname;
        private string _billpay;

        /// <summary>
        /// Display is its own value and is not built here from Given, Middle and Surname; each
        /// property stays null until assigned.
        /// </summary>
        [DataMember, DataProperty("display")]
        public string Display { get; protected internal set; }

        [DataMember, DataProperty("given")]
        public string Given { get; protected internal set; }

        [DataMember, DataProperty("surname")]
        public string Surname { get; protected internal set; }

        [DataMember, DataProperty("middle")]
        public string Middle { get; protected internal set; }

        [DataMember, DataProperty("billpay")]
        public string Billpay { get; protected internal set; }
    }
}
