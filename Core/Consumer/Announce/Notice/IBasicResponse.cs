using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
   /// <summary>
   /// Defines methods for read-only access to a <see cref="BasicResponse"/> object.
   /// </summary>
   [DataRoot("response", DefaultType = typeof(BasicResponse))]
   public interface IBasicResponse
   {
      #region Properties

      /// <summary>
      /// Gets value of the Status element.
      /// </summary>
      string Status { get; }

      #endregion
   }
}
