/*
 * Delegate for Sytador dialog events, taking the sender and SytadorDialogEventArgs.
 */
namespace RalreLia.Controls
{
   public delegate void SytadorDialogDelegate(object o, SytadorDialogEventArgs e);
}
