/*
 * An Ack response with two serialized values, a ChallengeFrequency and a ChallengeStrength. Anyone
 * can read them, and each setter writes through SetProperty on its backing field rather than
 * assigning it directly.
 */
using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
	[DataContract(Name = "ChallengeStrengthResponse", Namespace = "urn:bank:online:security")]
	[DataRoot("response")]
	public class ChallengeStrengthResponse : Ack
	{
		/// <summary>
		/// Until it is set, Frequency holds None, the enum's zero value.
		/// </summary>
		private ChallengeFrequency _frequency;
		private ChallengeStrength _strength;

		public ChallengeStrengthResponse()
		{ }

		[DataMember, DataProperty("frequency")]
		public ChallengeFrequency Frequency
		{
			get { return _frequency; }
			set { this.SetProperty(ref _frequency, value); }
		}

		[DataMember, DataProperty("strength")]
		public ChallengeStrength Strength
		{
			get { return _strength; }
			set { this.SetProperty(ref _strength, value); }
		}
	}
}
