/*
 * Picks, from the given fittings, the apparatus product with the smallest Kvs value whose pressure
 * loss together with this apparatus at the design flow stays within the allowed maximum.
 * Candidates are limited to IApparat, sorted by ascending KvsWert and tested in turn, and the
 * first that passes is returned. Before the search, the design rule that was applied is written to
 * the apparatus. If no candidate passes, a NoProduktFoundException is thrown, and its message
 * depends on whether a single fixed product was given.
 */
using System;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Fluid.Extensions
{
    public static class ApparatBasisExtensions
    {
        public static Talrovel.Material.TechnicalData.IApparat DimensioniereApparatNachMaximalZulässigeDruckdifferenz(this Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile.ApparatBasis apparat, System.Collections.Generic.IEnumerable<Talrovel.Material.TechnicalData.IArmatur> verfügbareArmaturen, bool isProduktFestgelegt, Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom auslegungsVolumenstrom, Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust maximalZulässigeDruckdifferenz, Talrovel.Common.Domaintypes.Hydraulik.Medium medium, System.Nullable<Talrovel.Common.Domaintypes.Thermodynamik.Temperatur> fluidTemperatur)
        {
            verfügbareArmaturen = verfügbareArmaturen.ToArray();
            // The rule text is set before the search, so it stays on the apparatus even when the
            // method throws.
            apparat.AngewandteAuslegungsRegeln = !isProduktFestgelegt ? $"Es wurde ein kleinstmöglicher {apparat.DisplayName} gesucht, der den maximal zulässigen Druckverlust von {maximalZulässigeDruckdifferenz} beim Spitzenvolumenstrom von {auslegungsVolumenstrom} nicht überschreitet." : $"{apparat.DisplayName} wurde festgelegt.";
            // Fittings that are not IApparat are dropped; an empty result leads straight to the
            // exception.
            IApparat[] verfügbareProdukte = verfügbareArmaturen.OfType<IApparat>().OrderBy(p => p.KvsWert).ToArray();
            IApparat apparatMitAkzeptablemDruckverltust = null;
            foreach (var produkt in verfügbareProdukte)
            {
                // The comparison uses <=, so a loss exactly equal to the maximum is accepted: with
                // a maximum of 100 hPa and losses of 150, 100 and 40 hPa in Kvs order, the second
                // product is returned.
                if (apparat.BerechneDruckverlustVonApparatUndProdukt(auslegungsVolumenstrom, produkt) <= maximalZulässigeDruckdifferenz)
                {
                    apparatMitAkzeptablemDruckverltust = produkt;
                    break;
                }
            }
            if (apparatMitAkzeptablemDruckverltust == null)
            {
                // The "fixed apparatus loss too high" text is used only when the product is fixed
                // and exactly one candidate exists; that candidate's loss is then recomputed for
                // the message, and the short-circuit check keeps Single() from seeing any other
                // count.
                throw new NoProduktFoundException(isProduktFestgelegt && verfügbareProdukte.Length == 1 ? DitaTextFactory.FestgelegterApparatHatZuHohenDruckverlust(apparat.HauptBauteil.DisplayName, auslegungsVolumenstrom.GetGlobalDisplayStringInLh(), apparat.BerechneDruckverlustVonApparatUndProdukt(auslegungsVolumenstrom, verfügbareProdukte.Single()).GetGlobalDisplayStringInHPa(), maximalZulässigeDruckdifferenz.GetGlobalDisplayStringInHPa()) : DitaTextFactory.EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(apparat.HauptBauteil.DisplayName, auslegungsVolumenstrom.GetGlobalDisplayStringInLh(), maximalZulässigeDruckdifferenz.GetGlobalDisplayStringInHPa()), apparat);
            }
            return apparatMitAkzeptablemDruckverltust;
        }
    }
}
