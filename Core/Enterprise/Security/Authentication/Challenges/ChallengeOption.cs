/*
 * Describes one selectable challenge option by id, type, group and description. Through a
 * ChallengeOptionCollection it can nest further options, so options can form a tree of any depth.
 * MinimumOptions and MaximumOptions carry bounds as data only, and nothing here compares them with
 * each other or with the size of Options. Every value is a DataMember property marked
 * DataProperty.
 */
using System;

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
	[DataContract(Name = "ChallengeOption", Namespace = "http://schemas.sytador.com/enterprise/authentication/challenge")]
	[DataRoot("challenge_option")]
	public class ChallengeOption
	{
		string id;
		string type;
		string group;
		string description;
		/// <summary>
		/// This is null until assigned, because the constructor creates no collection, so code that
		/// walks the tree must test for null before iterating.
		/// </summary>
		ChallengeOptionCollection options;
		/// <summary>
		/// A null bound means no bound was given, which differs from an explicit 0. For example, a
		/// minimum of 1 and a maximum of 3 are kept as given even when Options holds only two
		/// entries.
		/// </summary>
		int? minimumOptions;
		int? maximumOptions;

		[DataMember]
		[DataProperty("id")]
		public string Id
		{
			get { return id; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { id = value; }
		}

		[DataMember]
		[DataProperty("type")]
		public string Type
		{
			get { return type; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { type = value; }
		}

		[DataMember]
		[DataProperty("group")]
		public string Group
		{
			get { return group; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { group = value; }
		}

		[DataMember]
		[DataProperty("description")]
		public string Description
		{
			get { return description; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { description = value; }
		}

		[DataMember]
		[DataProperty("options")]
		public ChallengeOptionCollection Options
		{
			get { return options; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { options = value; }
		}

		[DataMember]
		[DataProperty("min_options")]
		public int? MinimumOptions
		{
			get { return minimumOptions; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { minimumOptions = value; }
		}

		[DataMember]
		[DataProperty("max_options")]
		public int? MaximumOptions
		{
			get { return maximumOptions; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { maximumOptions = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChallengeOption()
		{
		}
	}
}
