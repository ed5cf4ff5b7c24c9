using Enterprise.Serialization;

namespace Online.Consumer.Rewards
{
   /// <summary>
   /// Defines methods for read-access to a <see cref="AccountRewardsListResponse"/> type object.
   /// </summary>

   [DataRoot(DefaultType = typeof(AccountRewardsListResponse))]
   public interface IAccountRewardsListResponse
   {
      /// <summary>
      /// Gets the rewards collection.
      /// </summary>
      [DataProperty("rewards", DataSetType.Read, DataSetType.Empty)]
      IAccountRewardsResponseCollection Rewards {get;}
   }
}
