/*
 * Plain data holders: every property has a public setter and a private getter, so outside code can
 * assign values but only the declaring class can read them back. AdditionalInfoElement links to
 * AdditionalInfoElementBinding through its ValueStrings list.
 */
using System;
using System.Collections.Generic;

namespace RalreLia
{
    public class ResourceDataElement
    {
            public string Name { set; private get; }
                public string Value { set; private get; }
                public string StringFormat { set; private get; }
                public int Order { set; private get; }
    }


    public class AdditionalInfoData
    {       
            /// <summary>
            /// Nullable, so a date can be left unset (null) rather than holding a default DateTime
            /// value.
            /// </summary>
            public DateTime? dueDate { set; private get; }
            public DateTime? maturityDate { set; private get; }
            public string minimumDue { set; private get; }
            public string currentBalance { set; private get; }
            public string interestRate { set; private get; }
            public bool bDisplayMinDueAsNext { set; private get; }
    };

    public class AdditionalInfoElement
    {
            public bool UseBindingForValues { set; private get; }
            public string VisibilityBinding { set; private get; }
            public string Caption { set; private get; }
            public string Value { set; private get; }
            public string Value2 { set; private get; }
        /// <summary>
        /// If never assigned, this stays null rather than an empty list.
        /// </summary>
        public List<AdditionalInfoElementBinding> ValueStrings { set; private get; }
    }

    public class AdditionalInfoElementBinding
    {
        public string ValueString { set; private get; }
        public string VisibleBinding { set; private get; }
    }




}
