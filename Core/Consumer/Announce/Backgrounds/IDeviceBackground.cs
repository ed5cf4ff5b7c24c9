/*
 * Declares a background image record with content metadata, an optional From/Thru window and
 * layout hints, a page of such records with an End flag, and a view whose only member returns the
 * content as a stream asynchronously. The record and the view share the "background" data root,
 * but only the record names a default type.
 */
namespace Core.Consumer.Announce.Backgrounds
{
   using Enterprise.Serialization;

   using System;
   using System.IO;
   using System.Threading.Tasks;
   using System.Xml.Serialization;

   using Core.Common.Public.Media;

   #region Interfaces

   [DataRoot("background", DefaultType = typeof(DeviceBackground))]
   public interface IDeviceBackground
   {
      string Id { get; }
      string Hash { get; }
      string ContentType { get; }
      /// <summary>
      /// Nullable, so a record may omit the length; null is distinct from a length of zero.
      /// </summary>
      long? ContentLength { get; }
      DateTime? From { get; }
      DateTime? Thru { get; }
      ContentAspect? Aspect { get; }
      ContentAlignment? HorizontalAlignment { get; }
      /// <summary>
      /// Both alignments use ContentAlignment's Start, Center and End, applied once horizontally
      /// and once vertically.
      /// </summary>
      ContentAlignment? VerticalAlignment { get; }
   }

   [DataRoot("backgrounds", DefaultType = typeof(DeviceBackgroundPage))]
   public interface IDeviceBackgroundPage
   {
      /// <summary>
      /// Nullable, so a page may leave End unset as well as true or false.
      /// </summary>
      bool? End { get; }
      IDeviceBackgroundCollection Backgrounds { get; }
   } // interface IDeviceBackgroundPage

   [DataRoot("background")]
   public interface IDeviceBackgroundView
   {
      /// <summary>
      /// Returns a Task, so callers await it before reading the Stream.
      /// </summary>
      Task<Stream> GetContentStream();
   }
   
   #endregion
} // namespace Core.Consumer.Announce.Backgrounds
