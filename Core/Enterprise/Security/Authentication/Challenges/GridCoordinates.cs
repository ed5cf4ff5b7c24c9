/*
 * Data contract for one grid cell reference with x, y and z, each a read attribute under the
 * coordinates root; GridChallenge holds a list of these.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "GridCoordinates", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("coordinates")]
	public class GridCoordinates
	{
		private string x;

		private string y;

		private string z;

        /// <summary>
        /// The coordinates are strings, not numbers, so nothing here checks their format or range.
        /// </summary>
        [DataMember]
        [DataAttribute("x", DataSetType.Read)]
		public string X { private get; set; }

        [DataMember]
        [DataAttribute("y", DataSetType.Read)]
        public string Y { private get; set; }

        [DataMember]
        [DataAttribute("z", DataSetType.Read)]
        public string Z { private get; set; }
    }
}
