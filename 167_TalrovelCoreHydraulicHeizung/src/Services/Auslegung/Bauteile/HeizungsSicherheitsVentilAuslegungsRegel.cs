/*
 * Picks the heating safety valve article that best fits a valve component. Each offered article
 * gets a cost, and the cheapest one wins; two very large sentinel costs mark articles whose
 * response pressure or heating capacity does not fit. If even the cheapest article carries a
 * sentinel, a component error is added to the message collection and null is returned. Otherwise
 * the applied dimensioning rule text is stored on the component.
 */
using System;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Bauteile
{
    public class HeizungsSicherheitsVentilAuslegungsRegel
    {
        /// <summary>
        /// Sentinel cost for an article whose characteristic cannot reach the required response
        /// pressure; it is the largest cost, so such articles sort behind all others.
        /// </summary>
        private const Double KostenKeinArtikelMitPassendemAnsprechdruck = 100000000.0;

        /// <summary>
        /// Sentinel cost for an article that reaches the pressure but lacks enough capacity at that
        /// setting; it still ranks ahead of pressure mismatches.
        /// </summary>
        private const Double KostenKeinArtikelMitAusreichenderHeizLeistung = 10000000.0;

        private readonly IMessageCollection _messageCollection;

        public HeizungsSicherheitsVentilAuslegungsRegel (IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Returns the lowest-cost article, or null. An empty product array makes First throw
        /// InvalidOperationException. Example: fitting sizes 20 and 25 plus one pressure mismatch
        /// give costs 20, 25 and 1e8, so size 20 is chosen.
        /// </summary>
        public IHeizungsSicherheitsVentil WähleAmBestenPassendesSicherheitsVentil (HeizungsSicherheitsVentil sicherheitsVentil, IHeizungsSicherheitsVentil[] verfügbareProdukte, Leistung heizLeistung)
        {
            var besterArtikel = (from artikel in verfügbareProdukte select new { Artikel = artikel, Kosten = BerechneKosten(sicherheitsVentil, artikel, heizLeistung) }).OrderBy(a => a.Kosten).ToArray().First();
            // The response pressure depends on the article, so it is taken for the winner and used
            // in both messages and in the rule text.
            var ansprechdruck = sicherheitsVentil.GetAnzusetzendenAnsprechDruck(besterArtikel.Artikel);

            // Checked before the capacity threshold because a pressure-sentinel cost also exceeds
            // the capacity threshold; the reverse order would report the wrong cause.
            if (besterArtikel.Kosten >= KostenKeinArtikelMitPassendemAnsprechdruck)
            {
                _messageCollection.Add(new InvalidBauteilException(sicherheitsVentil, DitaTextFactory.KeinSicherheitsventilFuerAnsprechdruckGefunden(ansprechdruck.GetGlobalDisplayStringInBar())));
                return null;
            }

            if (besterArtikel.Kosten >= KostenKeinArtikelMitAusreichenderHeizLeistung)
            {
                _messageCollection.Add(new InvalidBauteilException(sicherheitsVentil, DitaTextFactory.KeinPassendesSicherheitsventilGefunden(ansprechdruck.GetGlobalDisplayStringInBar(), heizLeistung.GetGlobalDisplayStringInKw())));
                return null;
            }

            sicherheitsVentil.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Heizung.GetGrundSicherheitsVentilAuswahl(heizLeistung.GetGlobalDisplayStringInKw(), ansprechdruck.GetGlobalDisplayStringInBar());

            return besterArtikel.Artikel;
        }

        /// <summary>
        /// A fitting article costs its nominal size, so among fitting articles the smallest nominal
        /// size wins.
        /// </summary>
        private Double BerechneKosten (HeizungsSicherheitsVentil sicherheitsVentil, IHeizungsSicherheitsVentil artikel, Leistung heizLeistung)
        {
            var ansprechdruck = sicherheitsVentil.GetAnzusetzendenAnsprechDruck(artikel);

            var ventilEinstellung = artikel.WärmeerzeugerKennlinien.AnsprechdruckKennlinie.GetVentilEinstellung(ansprechdruck, true, false, false);

            // The setting found for the pressure is read back through the curve, and the article
            // passes if the result lies within 0.05 bar. For example, with 3.0 bar required, a
            // reading of 3.04 passes and 3.1 fails.
            if (Math.Abs(ansprechdruck.InBar - artikel.WärmeerzeugerKennlinien.AnsprechdruckKennlinie.GetYWert(ventilEinstellung).InBar) > 0.05)
            {
                return KostenKeinArtikelMitPassendemAnsprechdruck;
            }

            // Capacity is read from the second characteristic at the same setting and must be at
            // least the heating output.
            if (artikel.WärmeerzeugerKennlinien.Kennlinie.GetYWert(ventilEinstellung) < heizLeistung)
            {
                return KostenKeinArtikelMitAusreichenderHeizLeistung;
            }

            var nennweite = artikel.Nennweite;
            return nennweite;
        }
    }
}
