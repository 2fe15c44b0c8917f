namespace Talrovel.Common.BrowserControl.ralmeria
{
   /// <summary>
   /// The context a message of the product catalogue page comes from (its "contextId", matched by
   /// name ignoring case).
   /// </summary>
   public enum RalmeriaContextIdEnum
   {
      Unknown,
      StandardContext,
      StandardSearchContext,
      ProductinformationContext,
      ProductassignmentContext,
      ProductassignmentFromSearchContext
   }
}
