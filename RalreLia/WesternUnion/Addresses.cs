/*
 * Stores one address's id, name, street, city, state, postal code, country and two checkmark
 * flags, and derives display strings by joining those fields with single spaces. City, state,
 * postal code and country can be read back directly, while the id, name, street and flags are
 * write-only here. Every derived string is rebuilt on each read, so it always reflects the latest
 * setter values.
 */
using Bank.Online.Contacts;

namespace RalreLia.WesternUnion
{
    public partial class Addresses
    {
        string address_id = string.Empty;
        string addressName = string.Empty;
        string street = string.Empty;
        string city = string.Empty;
        string state = string.Empty;
        string postalCode = string.Empty;
        string country = string.Empty;
        bool isCheckmarkVisible = false;
        bool isSelectedCheckmarkVisible = false;

        public string Id
        {
            set
            {
                address_id = value;
            }
        }

        public string AddressName
        {
            set
            {
                addressName = value;
            }
        }

        /// <summary>
        /// Reuses CityState, so street "12 Oak St", city "Austin" and state "TX" give "12 Oak St
        /// Austin TX"; an empty part leaves a doubled or trailing space.
        /// </summary>
        public string Address
        {
            get
            {
                return street + " " + CityState;
            }
        }

        public string Street
        {
            set
            {
                street = value;
            }
        }

        public string City
        {
            get { return city; }
            set
            {
                city = value;
            }
        }

        public string State
        {
            get { return state; }
            set
            {
                state = value;
            }
        }

        /// <summary>
        /// Has no separator logic, so an empty city gives " TX" with a leading space.
        /// </summary>
        public string CityState
        {
            get
            {
                return (city + " " + state);
            }
        }

        /// <summary>
        /// With postal code "78701" this gives "Austin TX 78701"; the parts are joined with plain
        /// spaces and no comma.
        /// </summary>
        public string CityStateZip
        {
            get
            {
                return (city + " " + state + " " + postalCode);
            }
        }

        public string PostalCode
        {
            get { return postalCode; }
            set
            {
                postalCode = value;
            }
        }

        public string Country
        {
            get { return country; }
            set
            {
                country = value;
            }
        }

        /// <summary>
        /// Has the same shape as CityStateZip, with the country in place of the postal code, so
        /// both can be shown for one address.
        /// </summary>
        public string CityStateCountry
        {
            get
            {
                return (city + " " + state + " " + country);
            }
        }

        public bool IsCheckmarkVisible
        {
            set
            {
                isCheckmarkVisible = value;
            }
        }

        public bool IsSelectedCheckmarkVisible
        {
            set
            {
                isSelectedCheckmarkVisible = value;
            }
        }
    }
}
