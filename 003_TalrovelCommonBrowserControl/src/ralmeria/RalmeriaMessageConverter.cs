/*
 * Turns JSON web messages into public event argument objects. TryReadFromString first reads only
 * the common fields to learn the message ID. It then reads the same text again into the internal
 * type for that ID and copies its fields into the matching public class, mapping the context name
 * through GetContextId. Failures return null, with the reason in the out exception when there is
 * one.
 */
using System;
using Talrovel.Common.BrowserControl.ralmeria.InternalEventArgs;

namespace Talrovel.Common.BrowserControl.ralmeria
{
   public class RalmeriaArticleSelectionChangedEventArgs
   {
      public RalmeriaContextIdEnum ContextId { get; }
      public string Manufacturer { get; }
      public string ArticleNumber { get; }
      public string AssortmentId { get; }
      public string Locale { get; }

      public RalmeriaArticleSelectionChangedEventArgs(RalmeriaContextIdEnum contextId,
         string manufacturer, string articleNumber, string assortmentId, string locale)
      {
         ContextId = contextId;
         Manufacturer = manufacturer;
         ArticleNumber = articleNumber;
         AssortmentId = assortmentId;
         Locale = locale;
      }
   }

   public class RalmeriaKeyEventEventArgs
   {
      public RalmeriaContextIdEnum ContextId { get; }
      public string Key { get; }

      public RalmeriaKeyEventEventArgs(RalmeriaContextIdEnum contextId,
         string key)
      {
         ContextId = contextId;
         Key = key;
      }
  }

   public class RalmeriaDoubleClickEventArgs
   {
      public RalmeriaContextIdEnum ContextId { get; }

      public RalmeriaDoubleClickEventArgs(RalmeriaContextIdEnum contextId)
      {
         ContextId = contextId;
      }
   }

   public static class RalmeriaMessageConverter
   {
      /// <summary>
      /// The result is one of the three public args types boxed as object, so callers must test its
      /// type or messageId. Example: messageId "keyevent" with key "Enter" matches KeyEvent
      /// ignoring case and yields RalmeriaKeyEventEventArgs with Key "Enter".
      /// </summary>
      public static object TryReadFromString(string jsonWebString, out RalmeriaMessageIdEnum messageId, out Exception? conversionException)
      {
         // messageId stays Unknown when the JSON cannot be read at all.
         messageId = RalmeriaMessageIdEnum.Unknown;
         var args = InternalRalmeriaMessageArgs.TryReadFromString<InternalRalmeriaMessageArgs>(jsonWebString, out conversionException);
         if (args == null)
         {
            return null;
         }

         // A missing messageId fails here and produces the message "Unsupported message ID: ''";
         // Enum.TryParse also accepts numeric strings.
         if (!Enum.TryParse<RalmeriaMessageIdEnum>(args.messageId, ignoreCase: true, out messageId))
         {
            conversionException = new Exception($"Unsupported message ID: '{args.messageId}'");
            return null;
         }

         // An ID that parses but is not handled here, such as an explicit "unknown", falls through
         // to a null result with no exception set.
         switch(messageId)
         {
            case RalmeriaMessageIdEnum.ArticleSelectionChanged:
               {
                  var dApi = InternalRalmeriaMessageArgs.TryReadFromString<InternalRalmeriaArticleSelectionChangedEventArgs>(
                     jsonWebString,
                     out conversionException);
                  return dApi == null
                     ? null
                     : new RalmeriaArticleSelectionChangedEventArgs(
                        GetContextId(dApi.contextId),
                        dApi.manufacturerId,
                        dApi.articleNumber,
                        dApi.assortmentId,
                        dApi.locale);
               }

            case RalmeriaMessageIdEnum.KeyEvent:
               {
                  var dApi = InternalRalmeriaMessageArgs.TryReadFromString<InternalRalmeriaKeyEventEventArgs>(
                     jsonWebString,
                     out conversionException);
                  return dApi == null
                     ? null
                     : new RalmeriaKeyEventEventArgs(
                        GetContextId(dApi.contextId),
                        dApi.key);
               }

            case RalmeriaMessageIdEnum.DoubleClick:
               {
                  var dApi = InternalRalmeriaMessageArgs.TryReadFromString<InternalRalmeriaDoubleClickEventArgs>(
                     jsonWebString,
                     out conversionException);
                  return dApi == null
                     ? null
                     : new RalmeriaDoubleClickEventArgs(
                        GetContextId(dApi.contextId));
               }
         }

         return null;
      }

      /// <summary>
      /// A null or unmatched name gives Unknown instead of throwing; matching ignores case.
      /// </summary>
      public static RalmeriaContextIdEnum GetContextId(string contextIdName)
      {
         if (Enum.TryParse(contextIdName, ignoreCase: true, out RalmeriaContextIdEnum id))
         {
            return id;
         }
         return RalmeriaContextIdEnum.Unknown;
      }
   }
}
