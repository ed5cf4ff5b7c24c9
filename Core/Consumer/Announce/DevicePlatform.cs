namespace Core.Consumer.Announce
{
   #region Structures

   /// <summary>
   /// Members and order match NoticePlatform, so their numeric values line up. Reordering either
   /// one breaks that match.
   /// </summary>
   public enum DevicePlatform
   {
      Web,
      Android,
      iOS,
   } // enum DevicePlatform

   #endregion
} // namespace Core.Consumer.Announce
