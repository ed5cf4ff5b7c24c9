using System;

using Enterprise.Serialization;

using Bank.Online.Contacts;

namespace Core.Contacts
{
    /// <summary>Describes a phone number provided for new contact creation.</summary>
    [ DataRoot( "request" )]
    public class PhoneNumberCreation : ContactInformationCreate
    {
        #region Private Attributes
        /// <summary>Stores the Country_Code.</summary>
        private String __country_code = null;
        /// <summary>Stores the Extension.</summary>
        private String __extension = null;
        /// <summary>Stores the Line_Type.</summary>
        private String __lineType = null;
        /// <summary>Stores the Number.</summary>
        private String __number = null;
        /// <summary>Stores the Usage_Type.</summary>
        private String __usageType = null;
        #endregion

        #region Properties
        /// <summary>Sets the country code.</summary>
        [DataProperty( "country_code", DataSetType.Request, DataSetType.Response )]
        public String Country_Code { get { return __country_code; } set { __country_code = value; } }
        /// <summary>Sets the Extension.</summary>
        [DataProperty( "extension", DataSetType.Request, DataSetType.Response )]
        public String Extension { get { return __extension; } set { __extension = value; } }
        /// <summary>Sets the line_type.</summary>
        [DataAttribute( "line_type", DataSetType.Request )]
        public String Line_Type { get { return __lineType; } set { __lineType = value; } }
        /// <summary>Sets the Number.</summary>
        [DataProperty( "number", DataSetType.Request, DataSetType.Response )]
        public String Number { get { return __number; } set { __number = value; } }
        /// <summary>Sets the Usage_Type.</summary>
        [DataAttribute( "usage_type", DataSetType.Request )]
        public String Usage_Type { get { return __usageType; } set { __usageType = value; } }
        #endregion
    }
}
