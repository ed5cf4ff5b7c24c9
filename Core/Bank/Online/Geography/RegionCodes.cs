/*
 * Holds several code strings for one region, each bound as a DataAttribute under its lowercase
 * name and freely settable. Every code is a string, and nothing here ties one code to another or
 * checks its format.
 */
using System;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Geography
{
	/// <summary>
	/// Represents the primary and secondary system codes for a region.
	/// </summary>
	[DataRoot( "codes" )]
    public class RegionCodes
    {
        #region Fields

        String iso;
        String isoLong;
        /// <summary>
        /// A string rather than a number, so a code like 004 keeps its leading zeros instead of
        /// becoming 4.
        /// </summary>
        String isoNumeric;
        String ansi;
        /// <summary>
        /// A plain string with no format rule in this class.
        /// </summary>
        String domestic;

        #endregion

        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RegionCodes" /> type.
		/// </summary>
		public RegionCodes()
        {
        }

        #endregion

        #region Properties

        [DataAttribute("iso", DataSetType.In)]
        public String ISO
        {
            get { return iso; }
            set { iso = value; }
        }

        [DataAttribute("iso_long", DataSetType.In)]
        public String ISOLong
        {
            get { return isoLong; }
            set { isoLong = value; }
        }

        [DataAttribute("iso_numeric", DataSetType.In)]
        public String ISONumeric
        {
            get { return isoNumeric; }
            set { isoNumeric = value; }
        }

        [DataAttribute("ansi", DataSetType.In)]
        public String ANSI
        {
            get { return ansi; }
            set { ansi = value; }
        }

        [DataAttribute("domestic", DataSetType.In)]
        public String Domestic
        {
            get { return domestic; }
            set { domestic = value; }
        }

		#endregion
	}
}
