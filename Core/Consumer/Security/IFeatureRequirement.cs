/*
 * A named feature requirement with instructions, an optional effective time and a self-service
 * flag, serialized as 'requirement'.
 */
using System;
using System.Collections.Generic;

using Core;
using Core.Consumer;

using Enterprise;
using Enterprise.Serialization;


namespace Core.Consumer.Security
{
	[DataRoot("requirement", DefaultType = typeof(FeatureRequirement))]
	public interface IFeatureRequirement
		: IReadOnlyDictionary<string,object>
		{
		string Uri { get; }

		string Name { get; }
		
		string Instructions { get; }

		DateTime? Effective { get; }

		bool? CanSelfService { get; }
		}
	}
