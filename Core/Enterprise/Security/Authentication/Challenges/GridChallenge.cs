/*
 * Challenge that lists grid coordinates, each one a GridCoordinates entry, under the grid root.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "GridChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("grid")]
	public class GridChallenge : Challenge
	{
		private List<GridCoordinates> gridCoordinates;
        /// <summary>
        /// The accessors are written in the opposite order, but the effect is the same: a public
        /// set and a private get.
        /// </summary>
        [DataMember]
        [DataList("coordinates", DataSetType.Read, DataSetType.Ignore)]
		public List<GridCoordinates> Coordinates { set; private get; }
	}
}
