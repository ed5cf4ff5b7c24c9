namespace Core.Common.Public.Media
{
   #region Structures

   /// <summary>
   /// Start is first, so an unset value (0) is Start.
   /// </summary>
   public enum ContentAlignment
   {
      Start,
      Center,
      End
   } // enum ContentAlignment

   /// <summary>
   /// Contain is first, so default(ContentAspect) is Contain. The nullable use in IDeviceBackground
   /// keeps "unset" apart from it.
   /// </summary>
   public enum ContentAspect
   {
      Contain,
      Cover,
      Fill,
      Clip
   } // enum ContentAspect

   #endregion
} // namespace Core.Common.Public.Media
