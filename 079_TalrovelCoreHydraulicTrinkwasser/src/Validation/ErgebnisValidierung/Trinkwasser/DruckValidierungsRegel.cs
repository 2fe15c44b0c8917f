/*
 * Checks a finished drinking-water design in two passes over its flow paths. First it reads each
 * path's surplus pressure, and every negative surplus becomes one warning. The warning's text
 * depends on whether the path draws water, returns circulation or is of another kind. Then it
 * pairs the hot and cold draw-off paths that end at the same mixing fixture and checks their
 * pressure difference against the product's limit. Pressure warnings always come before
 * mixing-fixture messages in the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class DruckValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public DruckValidierungsRegel()
            : base("FließdruckValidierung", "Überprüft den Druck von allen Fließwegen.")
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen options)
        {
            // Paths with enough pressure give null, so the filter leaves one message for each path
            // that lacks pressure.
            var result = auslegungsErgebnis.Fließwege.Select(PrüfeObFließdruckGroßGenug).Where(message => message != null).ToList();

            // This runs while the list holds only pressure messages, before the mixing-fixture
            // results are appended.
            SuccessMessageFactory.TryAddSuccessMessage(result, "ZuGeringerFliesswegDruckEntnahmeFliessweg");

            result.AddRange(PrüfeMischverbraucherDruckdifferenzen(auslegungsErgebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()));

            return result;
        }

        /// <summary>
        /// The method yields lazily, so the checks run only when AddRange in Execute enumerates the
        /// result.
        /// </summary>
        internal virtual IEnumerable<IMessage> PrüfeMischverbraucherDruckdifferenzen(IEnumerable<IPwcPwhEntnahmeFließweg> fließwege)
        {
            // Mischverbraucher-Gruppen bilden
            var mischVerbraucherGruppen = fließwege
                .Select(fw => new { fw, mischverbraucher = ((IEntnahmeFließweg)fw).GetVerbraucher().HauptBauteil as IMischVerbraucher })
                .Where(a => a.mischverbraucher != null)
                .GroupBy(a => a.mischverbraucher, a => a.fw);

            // Only the first PWC path and the first PWH path of each fixture are read, and a
            // missing medium leaves its pressure null.
            var zuPrüfendeMischVerbraucher = mischVerbraucherGruppen
                .Select(g => new
                {
                    Verbraucher = g.Key,
                    PwcFließdruck = ((IEntnahmeFließweg)g.FirstOrDefault(v => v.Medium == Medium.PWC))?.GetFließdruck(),
                    PwhFließdruck = ((IEntnahmeFließweg)g.FirstOrDefault(v => v.Medium == Medium.PWH))?.GetFließdruck()
                }).ToArray();

            foreach (var mischverbraucher in zuPrüfendeMischVerbraucher)
            {
                // A fixture supplied from one side only has nothing to compare, so it is skipped.
                if (mischverbraucher.PwcFließdruck == null) continue;
                if (mischverbraucher.PwhFließdruck == null) continue;

                // If there is no product, or the product stores no limit, no check is made.
                var maximaleDruckdifferenz = mischverbraucher.Verbraucher.Produkt?.MaximalerDifferenzDruckPwcPwh;
                if (maximaleDruckdifferenz == null) continue;

                // The difference is signed, hot minus cold. PWH 2500 hPa and PWC 2000 hPa give 500
                // hPa, which is reported against a 300 hPa limit when there is no scald
                // protection; the reverse gives -500 hPa and passes.
                var tatsächlicheDruckdifferenz = mischverbraucher.PwhFließdruck.Value - mischverbraucher.PwcFließdruck.Value;

                if (tatsächlicheDruckdifferenz.InHPa > maximaleDruckdifferenz.Value.InHPa && !mischverbraucher.Verbraucher.Merkmale.HatVerbrühschutz)
                {
                    string tatsächlicherDruckUnterschiedString = DruckHPaGlobalizer.Global.GetDisplayString(tatsächlicheDruckdifferenz);
                    DitaText messageText = DitaTextFactory.ZuGrosseMischverbraucherDruckdifferenz(DruckverlustHPaGlobalizer.Global.GetDisplayString(maximaleDruckdifferenz.Value), tatsächlicherDruckUnterschiedString);

                    // The message is reported on the fixture with CanDeleteBauteil set to false,
                    // at InvalidInput level rather than Warning.
                    yield return MessageFactory.CreateMessage(
                    new InvalidBauteilException(mischverbraucher.Verbraucher, messageText) { CanDeleteBauteil = false },
                        MessageLevel.Error);
                }
            }
        }

        internal virtual IMessage PrüfeObFließdruckGroßGenug(IFluidFließweg fließweg)
        {
            var überschüssigeDruck = fließweg.GetÜberschüssigenDruck();

            // A surplus of zero or more yields no message.
            if (überschüssigeDruck >= Druck.Zero)
            {
                return null;
            }

            DitaText messageText;

            if (fließweg is IEntnahmeFließweg entnahmeFließweg)
            {
                var fließwegNr = fließweg.LaufendeNummer.ToString();

                // The shortfall is the negated surplus, so a surplus of -120 hPa is shown as 120
                // hPa next to the path's minimum flow pressure.
                messageText = DitaTextFactory.ZuGeringerFliesswegDruckEntnahmeFliessweg(
                                        DruckHPaGlobalizer.Global.GetDisplayString(entnahmeFließweg.GetMindestFließDruck()),
                                        fließwegNr,
                                        DruckHPaGlobalizer.Global.GetDisplayString(Druck.FromHPa(-überschüssigeDruck.InHPa)));
            }
            else if (fließweg is ITrinkwasserZirkulationsRücklaufFließweg zirkulationsrückflIießweg)
            {
                var spezifischerUsedDruck = RWert.FromHPaProM(fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa /
                                                                 fließweg.Länge.InMeter);
                // Current use is the available friction pressure per metre, and the recommendation
                // adds the shortfall and 5 hPa to it. For example, 300 hPa over 100 m with a
                // surplus of -20 hPa gives 3 hPa/m used and (300 + 20 + 5) / 100 = 3.25 hPa/m
                // recommended.
                var empfohleneDruck = fließweg.VerfügbareRohrreibungsDruckdifferenz - überschüssigeDruck + Druck.FromHPa(5);
                var empfohlenerspezifischerUsedDruck = RWert.FromHPaProM(empfohleneDruck.InHPa / fließweg.Länge.InMeter);
                var fließwegNr = fließweg.LaufendeNummer.ToString();
                messageText = DitaTextFactory.ZuGeringerDruckInTwZirkulationsFliessweg(fließweg.Medium.ToString(),
                                                                                       RWertHpaProMGlobalizer.Global.GetDisplayString(spezifischerUsedDruck),
                                                                                       fließwegNr,
                                                                                       RWertHpaProMGlobalizer.Global.GetDisplayString(empfohlenerspezifischerUsedDruck));
            }
            else
            {
                // Other path types get a fixed text that gives the shortfall to one decimal place.
                messageText = DitaText.Create_Deprecated("Es steht nicht genügend Druck in Fließweg " +
                                                    String.Format("{0} zur Verfügung. Es fehlen {1:F1} hPa.",
                                                     fließweg.LaufendeNummer.ToString(),
                                                     -überschüssigeDruck.InHPa),
                                                    "DITA_ZuGeringerDruckInFliessweg");
            }

            return MessageFactory.CreateMessage(
                new InvalidFließwegException(fließweg, messageText),
                MessageLevel.Warning);
        }

    }
}
