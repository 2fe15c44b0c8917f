/*
 * Builds the drinking-water validation service for a TeilstreckenModell by passing a fixed list of
 * eight rules, the message collection and the progress manager to the generic
 * TeilstreckenModellValidierungsService. The class has no members of its own, so everything it
 * does comes from that base type.
 */
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung
{
  /// <summary>
  /// The type argument ties every listed rule to TrinkwasserErfassungOptionen, so only rules
  /// implementing ITeilstreckenModellValidationRule for these options fit the array.
  /// </summary>
  public class TrinkwasserTeilstreckenModellValidierungsService: TeilstreckenModellValidierungsService<TrinkwasserErfassungOptionen>
  {
    /// <summary>
    /// The array is filled in parameter order, so the base receives the rules in that order. Adding
    /// a rule needs both a new parameter and a new array entry.
    /// </summary>
    public TrinkwasserTeilstreckenModellValidierungsService(
      KeineApparateInZirkulationValidationRule keineApparateInZirkulationValidationRule,
      TrinkwasserBauteilInFließrichtungValidierungsRegel bauteilInFließrichtungValidierungsRegel,
      KeinKaltwasserkühlerInRingleitungValidierungsRegel keinKaltwasserkühlerInRingleitungValidierungsRegel,
      RohrTrennerValidationRule rohrTrennerValidationRule,
      RückflussverhindererVorHygienespülungValidierungRegel rückflussverhindererVorHygienespülungValidierungRegel,
      ProbenahmeValidierungRegel probenahmeValidierungRegel,
      FK5_ValidierungsRegel fk5ValidierungsRegel,
      LwüCVentilValidierungsRegel lwüCVentilValidierungsRegel,
      IMessageCollection messageCollection,
      ProgressManager progressManager
    ) : base(
        new ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>[]
        {
          keineApparateInZirkulationValidationRule,
          bauteilInFließrichtungValidierungsRegel,
          keinKaltwasserkühlerInRingleitungValidierungsRegel,
          rohrTrennerValidationRule,
          rückflussverhindererVorHygienespülungValidierungRegel,
          probenahmeValidierungRegel,
          fk5ValidierungsRegel,
          lwüCVentilValidierungsRegel,
        },
        messageCollection,
        progressManager)
    {
    }
  }
}
