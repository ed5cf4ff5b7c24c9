/*
 * Pairs a numeric id with the text of one challenge question, as a data contract named
 * AvailableChallengeQuestion whose two values are DataMember properties.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise;
using Enterprise.Runtime;
using Enterprise.Serialization;
using Enterprise.Diagnostics;
using Enterprise.Collections;
using Enterprise.IO;
using Enterprise.Net;
using Enterprise.Time;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "AvailableChallengeQuestion", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("question")]
	public class AvailableChallengeQuestion
	{
		long id;
		string question;

		/// <summary>
		/// Id is marked DataAttribute and Question DataText. Id is a long, so a new instance holds
		/// 0 there until it is set.
		/// </summary>
		[DataMember]
		[DataAttribute("id")]
		public long Id
		{
			get { return id; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { id = value; }
		}

		[DataMember]
		[DataText("question")]
		public string Question
		{
			get { return question; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { question = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AvailableChallengeQuestion()
		{
		}
	}
}
