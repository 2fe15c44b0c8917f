namespace Talrovel.Common.BrowserControl.ralmeria
{
   /// <summary>
   /// The kind of a message of the product catalogue page (its "messageId", matched by name ignoring
   /// case).
   /// </summary>
   public enum RalmeriaMessageIdEnum
   {
      Unknown,
      ArticleSelectionChanged,
      KeyEvent,
      DoubleClick
   }
}
