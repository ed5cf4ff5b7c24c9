/*
 * Read-only map from string keys to protected features, serialized as 'protected_features', that
 * also carries a global requirement collection and typed properties for well-known features such
 * as transfers, bill payment and person-to-person payments.
 */
using System.Collections.Generic;

using Core;
using Core.Consumer;

using Enterprise;
using Enterprise.Serialization;


namespace Core.Consumer.Security
	{
	[DataRoot("protected_features", DefaultType = typeof(ProtectedFeatures))]
	public interface IProtectedFeatures 
		: IReadOnlyDictionary<string,IProtectedFeature>
		{
		IFeatureRequirementCollection GlobalRequirements { get; }

		IProtectedFeature Statements { get; }


		IProtectedFeature Transfer { get; }
		
		
		IProtectedFeature BillPayment { get; }
		
		
		IProtectedFeature RemoteDeposit { get; }	
		
		
		IProtectedFeature CreditScore { get; }
		

		IProtectedFeature CardManagement { get; }


		IProtectedFeature WesternUnionSend { get; }
		
		
		IProtectedFeature WesternUnionReceive { get; }


		IProtectedFeature PersonToPerson { get; }
		}
	}
