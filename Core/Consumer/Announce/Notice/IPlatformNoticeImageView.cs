using System.Threading.Tasks;
using System.IO;
using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
   /// <summary>
   /// Defines methods for read-only access to a <see cref="PlatformNoticeImageView"/> object.
   /// </summary>
   [DataRoot("image")]
   public interface IPlatformNoticeImageView
   {
      /// <summary>
      /// The content is fetched asynchronously, so await the task before reading from the stream.
      /// </summary>
      Task<Stream> GetContentStream();
      #region: Properties: Public

      /// <summary>
      /// Unlike the other roots here, the image element declares no DefaultType.
      /// </summary>
      string Id { get; }
      string File { get; }
      string AdvertiseId { get; }

      #endregion
   }
}
