/*
 * Checks the supply line to a Löschwasserübergabestation. Each withdrawal flow path that has a
 * consumer, and whose last section ends in such a station as its last component, has that section
 * checked against a length limit and then a volume limit. Execute only narrows the result's flow
 * paths and passes them to ValidiereFließwege, which collects at most one warning per path.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
  /// <summary>
  /// Validiert die Zuleitung zur Löschwasserübergabestation.
  /// </summary>
  class LwüZuleitungsValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
  {
    /// <summary>
    /// Maximaler Rohrinhalt
    /// </summary>
    private Volumen _maxRohrinhalt = Volumen.FromLtr(1.5);

    public LwüZuleitungsValidierungsRegel()
      : base("LwüZuleitungsValidierungsRegel", "Überprüft, ob die Zuleitung zur LWÜ die maximale Länge nicht unterscghreitet.")
    { }
    public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen options)
    {
      return ValidiereFließwege(auslegungsErgebnis.Fließwege.OfType<IEntnahmeFließweg>());
    }

    internal IEnumerable<IMessage> ValidiereFließwege(IEnumerable<ITrinkwasserFließweg> fließwege)
    {
      var messages = new List<IMessage>();
      // Filtering again here keeps the method correct when it is called directly with mixed flow
      // path types.
      foreach (var fließweg in fließwege.OfType<IEntnahmeFließweg>())
      {
        if (fließweg.GetVerbraucher() != null)
        {
          // Only the final section and its final component are inspected; a path with no sections,
          // or a final section with no components, is skipped.
          var lastTs = fließweg.Teilstrecken.LastOrDefault();
          if (lastTs != null)
          {
            var lastBauteil = lastTs.Bauteile.LastOrDefault();
            if (lastBauteil != null)
            {
              if (lastBauteil.HauptBauteil is Löschwasserübergabestation)
              {
                Länge length = lastTs.Länge;
                int dn = lastTs.Rohr.Nennweite;
                Volumen rohrinhalt = lastTs.Inhalt;
                // The limit is the nominal diameter read as centimetres, so DN 20 allows 20 cm of
                // pipe.
                Länge maxLength = Länge.FromCm(dn);
                DitaText text = null;
                // Length is checked first, and the volume check against the 1.5 L field runs only
                // when the length is within its limit, so a path yields at most one text.
                if (length > maxLength)
                {
                  text = DitaTextFactory.TW_LWUEZuleitungZuLang(length.GetGlobalDisplayStringInCm(Precision.Plus3), maxLength.GetGlobalDisplayStringInCm(), dn.ToString());
                }
                else if (rohrinhalt > _maxRohrinhalt)
                {
                  text = DitaTextFactory.TW_LWUEZuleitungZuGross(rohrinhalt.GetGlobalDisplayStringInLtr(Precision.Plus3), _maxRohrinhalt.GetGlobalDisplayStringInLtr());
                }
                if (text != null)
                {
                  // The text is wrapped in an exception tied to the offending component, which is
                  // then turned into a warning-level message instead of being thrown.
                  var exc = new InvalidBauteilExceptionWithAddQuickFix("SPUELGRUPPE_C", lastBauteil, text);
                  var msg = MessageFactory.CreateMessage(exc, Talrovel.Messages.Contracts.MessageLevel.Warning);
                  messages.Add(msg);
                }
              }
            }
          }
        }
      }
      // Empty when no path exceeds a limit.
      return messages;
    }
  }
}
