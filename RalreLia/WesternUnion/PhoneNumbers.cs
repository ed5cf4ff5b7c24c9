namespace RalreLia.WesternUnion
{
    /// <summary>
    /// Holds one phone number entry; every string field starts empty and every flag false, so a new
    /// instance's PhoneNumber is empty rather than null.
    /// </summary>
    public class PhoneNumbers
    {
        string phoneNumber_id = string.Empty;
        string phoneNumberName = string.Empty;
        string phoneNumber = string.Empty;
        string description = string.Empty;
        bool enabledForChallenges = false;
        bool isCheckmarkVisible = false;
        bool isSelectedCheckmarkVisible = false;

        /// <summary>
        /// Write-only: the assigned value goes into a private field, and this class has no getter
        /// for it.
        /// </summary>
        public string Id
        {
            set
            {
                phoneNumber_id = value;
            }
        }

        public string PhoneNumberName
        {
            set
            {
                phoneNumberName = value;
            }
        }

        /// <summary>
        /// The only property with a getter; it returns whatever was last assigned, including null.
        /// </summary>
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set
            {
                phoneNumber = value;
            }
        }

        public string Description
        {
            set
            {
                description = value;
            }
        }

        public bool EnabledForChallenges
        {
            set
            {
                enabledForChallenges = value;
            }
        }

        /// <summary>
        /// Both checkmark flags start false and are set independently; nothing here keeps them
        /// consistent with each other.
        /// </summary>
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
