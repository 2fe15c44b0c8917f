/*
 * Validates floor-heating coils in a design result and reports each problem to the injected
 * message collection. In each hydraulic circuit of each thermal circulation system, the first
 * FußbodenHeizung is checked for a length of at least 1 cm. If it is not linked to the heat load,
 * it is also checked for an R-value of at least 0.01 in SI base units. PrüfeFußbodenheizungen
 * returns true only when no check failed.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class FußbodenheizungsValidierungsRegel
    {
        readonly IMessageCollection _messageCollection;

        public FußbodenheizungsValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public bool PrüfeFußbodenheizungen(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            bool hasError = false;

            foreach (var zirkulationsAnlage in heizungsAuslegungsErgebnis.ThermischeZirkulationsAnlagen)
            {
                foreach (var zirkulationsKreis in zirkulationsAnlage.HydraulischeKreise)
                {
                    var heizschlangen = zirkulationsKreis.Bauteile.OfType<FußbodenHeizung>();
                    // Only the first coil per circuit is checked, and circuits without one are
                    // skipped.
                    var heizschlage = heizschlangen.FirstOrDefault();

                    if (heizschlage is null)
                        continue;

                    // A null length and a length below 1 cm, such as 0.5 cm, fail alike.
                    if (heizschlage.Merkmale.Länge is null || heizschlage.Merkmale.Länge.Value.InCm < 1)
                    {
                        DitaText ditaText = DitaTextFactory.FussbodenheizungOhneLaenge(heizschlage.DisplayName);
                        _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(heizschlage, ditaText));
                        hasError = true;
                    }

                    // A coil linked to the heat load needs no R-value, and one coil can produce
                    // both messages.
                    if (!heizschlage.Merkmale.IstMitHeizLastVerknüpft)
                    {
                        if (heizschlage.Merkmale.RWert is null || heizschlage.Merkmale.RWert.Value.InSiBasisEinheiten < 0.01)
                        {
                            DitaText ditaText = DitaTextFactory.FussbodenheizungOhneRWert(heizschlage.DisplayName);
                            _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(heizschlage, ditaText));
                            hasError = true;
                        }
                    }
                }
            }

            return !hasError;
        }
    }
}
