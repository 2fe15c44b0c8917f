/*
 * Checks a heating design result for heat emitters whose stated output is below 100 W. It yields
 * one information message per such emitter, showing the actual and the minimum output in whole
 * watts. Emitters without a stated output are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Model;

using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
  public class HeizflächenValidierungsRegel : HeizungErgebnisValidierungsRegel
  {
    /// <summary>
    /// The same threshold is used for the comparison and for the minimum shown in the message text.
    /// </summary>
    private readonly Leistung _minHeizflächenLeistung = Leistung.FromWatt(100d);

    public HeizflächenValidierungsRegel()
      : base("Heizflächen-Validierung", "Heizflächen-Validierung")
    {
    }

    public override IEnumerable<IMessage> Execute(
      IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
      // Messages are produced lazily, only as the caller enumerates the result.
      foreach (IWärmeVerbraucher wärmeVerbraucher in heizungsAuslegungsErgebnis.Bauteile.OfType<IWärmeVerbraucher>())
      {
        if (!wärmeVerbraucher.Merkmale.Leistung.HasValue)
          continue;
        Leistung leistung = wärmeVerbraucher.Merkmale.Leistung.Value;
        // The comparison is strictly less than, so exactly 100 W passes, while 80 W gives a
        // message reading 80 against 100.
        if (leistung < this._minHeizflächenLeistung)
          yield return MessageFactory.CreateMessage(
            new InvalidBauteilExceptionWithoutDeleteQuickFix((IRohrnetzBauteil) wärmeVerbraucher,
              DitaTextFactory.HZ_Mindest_Leistung_Hinweis(leistung.InWatt.ToString("F0"),
                _minHeizflächenLeistung.InWatt.ToString("F0"))), MessageLevel.Information);
      }
    }
  }
}
