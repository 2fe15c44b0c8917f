/*
 * Runs an array of validation rules over a section model. Each rule's messages are added to the
 * shared message collection and also gathered in the returned ValidationResult. The public Execute
 * publishes a progress event, opens a logging block named after the concrete subclass, and calls
 * the private overload. That overload opens a second block with the same name and runs the rules
 * only when the model holds at least one section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Model;
using System.Threading;
using Talrovel.Ui.Wpf;

namespace Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung
{
   /// <summary>
   /// The service adds the returned messages to the collection itself, so a rule only yields them.
   /// </summary>
   public interface ITeilstreckenModellValidationRule
   {
      IEnumerable<Talrovel.Messages.Contracts.IMessage> Execute(TeilstreckenModell teilstreckenModell);
   }

   public interface ITeilstreckenModellValidierungsService
   {
      ValidationResult Execute(TeilstreckenModell teilstreckenModell);
   }

   /// <summary>
   ///   Basisklasse für einen TeilstreckenModellValidierungService
   /// </summary>
   public abstract class TeilstreckenModellValidierungsService : ITeilstreckenModellValidierungsService
   {
      #region private fields

      private readonly ITeilstreckenModellValidationRule[] _rules;
      private readonly IMessageCollection _messageCollection;
      private readonly ProgressManager _progressManager;

      #endregion

      #region Constructor

      /// <summary>
      ///   Initialisiert einen neuen <see cref="TeilstreckenModellValidierungsService" />.
      /// </summary>
      /// <param name="rules">Die auszuführenden Regeln bei der Validierung.</param>
      /// <param name="messageCollection">Der <see cref="IMessageCollection">MessageCollection</see> in dem Meldungen gesammelt werden können.</param>
      /// <param name="progressManager">Der Progress.</param>
      protected TeilstreckenModellValidierungsService(ITeilstreckenModellValidationRule[] rules,
                                                      IMessageCollection messageCollection,
                                                      ProgressManager progressManager)
      {
         _rules = rules;
         _messageCollection = messageCollection;
         _progressManager = progressManager;
      }

      #endregion

      #region public methods

      /// <summary>
      ///   Prüft den InputSatz auf falsch ausgelegte Bauteile und liefert diese in einem Rückgabeobjekt zurück.
      /// </summary>
      /// <param name="teilstreckenModell">Der <see cref="TeilstreckenModell">InputSatz</see> mit den zu prüfenden Bauteilen.</param>
      /// <returns>Der <see cref="ValidationResult">Rückgabesatz</see> mit den falschen Bauteilen.</returns>
      public ValidationResult Execute(TeilstreckenModell teilstreckenModell)
      {
         _progressManager.PublishProgress(new ProgressEvent("Teilstreckenmodell überprüfen..."));
         using (_messageCollection.CreateLoggingBlock(GetType().Name))
         {
            ValidationResult result = null;
            try
            {
               // A new CancellationToken can never be cancelled, so the check inside the rule loop
               // never throws on this path.
               result = Execute(teilstreckenModell, new CancellationToken());
            }
            catch (TalrovelException ex)
            {
               // Messages added by earlier rules stay in the collection. If HandleException
               // returns, the caller gets null instead of a result.
               HydraulicService.HandleException(ex, _messageCollection);
            }

            return result;
         }
      }

      private ValidationResult Execute(TeilstreckenModell teilstreckenModell, CancellationToken cancellationToken)
      {
         var validationResult = new ValidationResult();

         // An empty model skips every rule and yields an empty result, not null.
         if (teilstreckenModell.AlleTeilstrecken.Any())
         {
            using (_messageCollection.CreateLoggingBlock(GetType().Name))
            {
               // Rules run in array order, and a TalrovelException stops the remaining ones.
               foreach (var rule in _rules)
               {
                  cancellationToken.ThrowIfCancellationRequested();

                  // ToList enumerates a lazily built sequence once, so the collection and the
                  // result receive the same message objects.
                  var ruleMessages = rule.Execute(teilstreckenModell).ToList();

                  foreach (var message in ruleMessages)
                  {
                     _messageCollection.Add(message);
                  }

                  validationResult.Messages.AddRange(ruleMessages);
               }
            }
         }

         return validationResult;
      }

      #endregion
   }
}
