/*
 * Selects and configures products for static heating balancing valves along a flow path, then
 * writes their actual Kv values. On a valve radiator, the product comes from the thermostat
 * insert's product sequence. For any other valve, every product in the valve's product sequence is
 * scored, and the first one by a fixed sort order wins. After a product is chosen, the pressure
 * loss of the required connection adapters is subtracted from the valve's target loss. The
 * resulting Kv is then snapped to a setting on the product's Kv characteristic, respecting an
 * optional maximum pressure loss. A static helper resets products and Kv targets across all
 * circuits, so targets must be computed again before the next selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Logger;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    /// <summary>
    /// Relies on ProductData and BauteilAdapterErmittlungsRegel from the base class for product
    /// sequences, technical data and the connection adapters of a pipe section.
    /// </summary>
    public class RegulierVentilProduktAuslegungsService : RegulierventilAuslegungsService
    {
        public RegulierVentilProduktAuslegungsService(IProductData productData, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel) : base(productData, bauteilAdapterErmittlungsRegel)
        {
        }

        /// <summary>
        /// Walks every section of every circuit. Static balancing valves are searched in both
        /// Bauteile and Einbauteile, and each loses its article, Kv target and valve authority.
        /// Single-pipe flow regulators are searched only in Bauteile. An empty array changes
        /// nothing.
        /// </summary>
        public static void EntferneRegulierVentilProdukteUndMerkmale(IZirkulationsKreis[] hydraulischeKreise)
        {
            foreach (var kreis in hydraulischeKreise)
            {
                foreach (var teilstrecke in kreis.Teilstrecken)
                {
                    foreach (var regulierVentil in teilstrecke.Bauteile.OfType<StatischesHeizungsRegulierVentil>())
                    {
                        regulierVentil.ClearArtikel();
                        // After this reset, KvSollWert has no value, so callers must set a new
                        // target before the flow-path overload reads KvSollWert.Value.
                        regulierVentil.KvSollWert = default;
                        regulierVentil.Ventilautorität = default;
                    }

                    foreach (var regulierVentil in teilstrecke.Einbauteile.OfType<StatischesHeizungsRegulierVentil>())
                    {
                        regulierVentil.ClearArtikel();
                        regulierVentil.KvSollWert = default;
                        regulierVentil.Ventilautorität = default;
                    }

                    foreach (var volumenstromRegler in teilstrecke.Bauteile.OfType<EinrohrVolumenstromRegler>())
                    {
                        volumenstromRegler.ClearArtikel();
                        // The regulator's Kv target lives on its segment and is cleared with null
                        // rather than default.
                        volumenstromRegler.VolumenstromReglerSegment.KvSollWert = null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns without any change when the path has no static valve, or when the valve is a
        /// return-pipe union or a differential pressure regulator. Otherwise it delegates to the
        /// overload below, using the valve's own stored Kv target and the path's valve section.
        /// </summary>
        public void SetzeProduktUndMerkmaleFürEinreguliert(AbschnittsFließweg abschnittsFließweg,
                                                           DruckVerlust druckverlustAutoritätsBerechnung,
                                                           Verhältnis? autoritätMin,
                                                           Verhältnis? autoritätMax, DruckVerlust? maximalerDruckverlust, IRohrfolgeErmittler rohrfolgeErmittler, IMessageCollection messageCollection)
        {
            if (abschnittsFließweg.StatischesRegulierVentil == null)
            {
                return;
            }

            var teilstrecke = abschnittsFließweg.RegulierVentilTeilstrecke;
            var regulierVentil = abschnittsFließweg.StatischesRegulierVentil;

            // Return-pipe unions and differential pressure regulators are not given a product or
            // Kv value by this method.
            if (regulierVentil is Rücklaufverschraubung)
            {
                return;
            }

            if (regulierVentil is DifferenzdruckRegler)
            {
                return;
            }

            // KvSollWert.Value throws when no target Kv is set, so the target must be computed
            // before this call.
            // Logging is switched off while candidates are evaluated, so the many
            // BestimmeEinstellbarenKvWert calls during selection write nothing.
            DesktopLogger.Instance.IsLogDisabled = true;
            SetzeProduktUndMerkmaleFürEinreguliert(abschnittsFließweg.StatischesRegulierVentil.KvSollWert.Value, druckverlustAutoritätsBerechnung, autoritätMin, autoritätMax, maximalerDruckverlust, rohrfolgeErmittler, messageCollection, regulierVentil, teilstrecke);
            // Logging is re-enabled here too, because the inner overload returns early without
            // resetting the flag when no product is found.
            DesktopLogger.Instance.IsLogDisabled = false;
        }

        /// <summary>
        /// Core selection for one valve. It stores the authority pressure loss, reads the section's
        /// design flow rate and picks a product: from the thermostat insert for valve radiators, or
        /// by cost ranking otherwise. It then sets the actual Kv on the valve. When no product is
        /// found, only the authority pressure loss (plus KvIstWert on the radiator path) has been
        /// written.
        /// </summary>
        public void SetzeProduktUndMerkmaleFürEinreguliert(KvWert kvSollWert,
                                                           DruckVerlust druckverlustAutoritätsBerechnung,
                                                           Verhältnis? autoritätMin,
                                                           Verhältnis? autoritätMax, DruckVerlust? maximalerDruckverlust, IRohrfolgeErmittler rohrfolgeErmittler, IMessageCollection messageCollection, StatischesHeizungsRegulierVentil regulierVentil, Teilstrecke regulierVentilTeilstrecke)
        {
            // Written before any selection, so the valve keeps this value even when the method
            // later returns without a product.
            regulierVentil.VentilautoritätsGesamtDruckVerlustSoll = druckverlustAutoritätsBerechnung;

            // Volumenstrom.Value throws if the section's heating data carries no flow rate, so the
            // flow must be calculated first.
            var volumenstromRegulierVentil = regulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
            IAufKvWertEinstellbaresVentil regulierVentilProdukt;
            if (regulierVentil.HauptBauteil is VentilHeizkörper ventilHeizkörper)
            {
                //Thermostatempfehlung
                var articles = ProductData.ProduktfolgeProvider.TryGetProduktfolge(
                    ventilHeizkörper.Merkmale.FestgelegterDatanormLinkVentilEinsatz,
                    ventilHeizkörper.Merkmale.FestgelegteProduktfolgeIdVentilEinsatz,
                    ventilHeizkörper.Thermostatventil.BauteilSymbolId)?.SingleOrDefault();

                // Without an article, the Kv target is taken over unchanged as the actual Kv. A
                // null product then makes the method return at the null check below.
                if (articles is null)
                {
                    //KvWert einstellen
                    regulierVentil.KvIstWert = kvSollWert;
                    regulierVentilProdukt = null;
                }
                else
                {
                    //Thermostatventil einstellen
                    ventilHeizkörper.Thermostatventil.AusgelegterArtikel = articles;
                    // Technical data for the chosen article is read and also stored on the
                    // radiator, so both the radiator and this method use the same product.
                    regulierVentilProdukt = ventilHeizkörper.GetProdukt<IAufKvWertEinstellbaresVentil>(ProductData.TechnischeDatenRepository, articles);
                    ventilHeizkörper.SetThermostatVentilProdukt(regulierVentilProdukt);
                    //Regelbarkeit des Ventilheizkörpers pruefen
                    if (!regulierVentilProdukt.SupportsRegelDifferenz(ventilHeizkörper.Thermostatventil.RegelDifferenz))
                    {
                        messageCollection.Add(MessageFactory.CreateMessage(new InvalidBauteilException(regulierVentil,
                                                                                                       DitaTextFactory.HZ_RegulierVentilXpBandError(
                                                                                                           regulierVentil.HauptBauteil.DisplayName,
                                                                                                           TemperaturDifferenz.FromKelvin(regulierVentil.RegelDifferenz
                                                                                                                                                        .Value).GetGlobalDisplayStringInK()))), true);
                    }
                }
            }
            else
            {
                // Nominal diameter, authority bounds and Kv target are fixed here. The single
                // instance is passed to every candidate, which overwrites its DruckverlustMaxSoll
                // and DruckVerlustSoll in turn.
                RegulierVentilKostenSollwerte regulierVentilKostenSollwerte = new RegulierVentilKostenSollwerte()
                {
                    NennweiteSoll = regulierVentilTeilstrecke.Rohr.Nennweite,
                    VentilAutoritätMinSoll = autoritätMin,
                    VentilAutoritätMaxSoll = autoritätMax,
                    KvWertSoll = kvSollWert
                };
                regulierVentilProdukt = TryGetRegulierVentilProduktMitGeringstenKosten(regulierVentil, regulierVentilTeilstrecke, regulierVentilKostenSollwerte,
                                                                                       maximalerDruckverlust, druckverlustAutoritätsBerechnung, volumenstromRegulierVentil,
                                                                                       rohrfolgeErmittler, messageCollection);
            }

            // Null here means the radiator had no article, the valve has no product sequence, or
            // no candidate supports the valve's control deviation.
            if (regulierVentilProdukt == null)
            {
                return;
            }

            var regulierVentilProduktMitInfo = new RegulierVentilProduktMitInfo(regulierVentilProdukt, regulierVentil, volumenstromRegulierVentil, regulierVentilTeilstrecke);

            // Logging comes back on only for the final Kv determination of the chosen product, so
            // only that run is written to the log, not each candidate's.
            DesktopLogger.Instance.IsLogDisabled = false;

            if (regulierVentil.HauptBauteil is VentilHeizkörper)
            {
                // Radiator valves skip the adapter deduction; the other branch subtracts adapter
                // pressure loss before snapping the Kv.
                SetzeVentilHeizkörperThermostatVentil(regulierVentilProduktMitInfo, maximalerDruckverlust);
            }
            else
            {
                SetzeRegulierVentilProdukteUndMerkmale(regulierVentilProduktMitInfo, rohrfolgeErmittler, maximalerDruckverlust);
            }
        }

        /// <summary>
        /// Reads the valve's stored KvSollWert, not the kvSollWert argument passed to the caller,
        /// and snaps it directly to a setting of the thermostat valve product.
        /// </summary>
        private void SetzeVentilHeizkörperThermostatVentil(RegulierVentilProduktMitInfo regulierVentilProduktMitInfo, DruckVerlust? maximalerDruckverlust)
        {
            var regulierVentil = regulierVentilProduktMitInfo.RegulierVentil;
            regulierVentil.KvIstWert = BestimmeEinstellbarenKvWertImAutoritätsBereich(regulierVentilProduktMitInfo.RegulierVentilProdukt,
                                                                                      regulierVentil,
                                                                                      regulierVentil.KvSollWert.Value,
                                                                                      regulierVentilProduktMitInfo.Volumenstrom,
                                                                                      maximalerDruckverlust);
        }

        /// <summary>
        /// Applies the chosen product to the valve, determines and stores its connection adapters
        /// for the section's pipe sequence, and sets the actual Kv. That Kv is the valve's Kv
        /// target reduced by the adapters' pressure loss, snapped to a real setting.
        /// </summary>
        private void SetzeRegulierVentilProdukteUndMerkmale(RegulierVentilProduktMitInfo regulierVentilProduktMitInfo, IRohrfolgeErmittler rohrfolgeErmittler,
                                                            DruckVerlust? maximalerDruckverlust)
        {
            var regulierVentil = regulierVentilProduktMitInfo.RegulierVentil;
            var regulierVentilProdukt = regulierVentilProduktMitInfo.RegulierVentilProdukt;
            var volumenstromRegulierVentil = regulierVentilProduktMitInfo.Volumenstrom;

            // The product is set before the adapters are determined, so the adapter rule works on
            // the valve with the chosen product attached.
            regulierVentil.SetProdukt(regulierVentilProdukt);

            var teilstrecke = regulierVentilProduktMitInfo.RegulierVentilTeilstrecke;
            var artikelfolge = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();
            var adapterErmittlung = BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, regulierVentil, teilstrecke, artikelfolge);
            // Unlike candidate scoring in BerechneKvIstAbzüglichRegulierVentilAdapter, the
            // adapters found here are actually applied to the valve.
            BauteilAdapterErmittlungsRegel.SetAnschlussAdapters(adapterErmittlung);

            // Flattens the adapter collections of all entries into one sequence for the pressure
            // loss sum.
            var adapter = adapterErmittlung.SelectMany(item => item.Value);

            var druckverlustRegulierVentil = HydraulicCalculator.BerechneDruckverlust(regulierVentil.KvSollWert.Value, volumenstromRegulierVentil);
            var druckverlustAdapter = BerechneDruckverlustDurchAdapter(teilstrecke, adapter);

            // For example, a target loss of 10 kPa with 2 kPa lost in the adapters leaves 8 kPa to
            // throttle. With 12 kPa in the adapters, the difference is negative and is clamped to
            // zero.
            var zuDrosselnderDruckverlust = druckverlustRegulierVentil - druckverlustAdapter;
            if (zuDrosselnderDruckverlust < DruckVerlust.Zero)
            {
                zuDrosselnderDruckverlust = DruckVerlust.Zero;
            }

            // Converts the remaining throttle loss back to a Kv at the same flow. Less loss to
            // throttle gives a larger Kv, so adapters push the valve toward more open settings.
            var kvIst = HydraulicCalculator.BerechneKvWert(zuDrosselnderDruckverlust, volumenstromRegulierVentil);
            regulierVentil.KvIstWert = BestimmeEinstellbarenKvWertImAutoritätsBereich(regulierVentilProdukt,
                                                                                      regulierVentil,
                                                                                      kvIst,
                                                                                      volumenstromRegulierVentil,
                                                                                      maximalerDruckverlust);
        }

        /// <summary>
        /// Clears the valve's article and loads its product sequence, returning null if none
        /// exists. Each product is then scored, the best one by sort order is returned, and null is
        /// returned with an error message when no product supports the valve's control deviation.
        /// </summary>
        private IAufKvWertEinstellbaresVentil? TryGetRegulierVentilProduktMitGeringstenKosten(StatischesHeizungsRegulierVentil regulierVentil, Teilstrecke teilstrecke, RegulierVentilKostenSollwerte kostenSollwerte, DruckVerlust? maximalerDruckverlust, DruckVerlust druckverlustAutoritätsBerechnung, Volumenstrom volumenstromRegulierVentil, IRohrfolgeErmittler rohrfolgeErmittler, IMessageCollection messageCollection)
        {
            regulierVentil.ClearArtikel();
            var produktfolge = regulierVentil.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
            if (produktfolge is null)
            {
                return null;
            }

            var regulierVentilProdukte = regulierVentil.GetProdukte<IAufKvWertEinstellbaresVentil>(ProductData.TechnischeDatenRepository, produktfolge).ToArray();
            var regulierVentilMitKostenListe = new List<RegulierVentilMitKosten>();
            foreach (var regulierVentilProdukt in regulierVentilProdukte)
            {
                var regulierVentilMitKosten = ErmittleRegulierVentilMitKosten(regulierVentil, teilstrecke, kostenSollwerte, druckverlustAutoritätsBerechnung,
                                                                              volumenstromRegulierVentil, rohrfolgeErmittler, regulierVentilProdukt, maximalerDruckverlust);
                regulierVentilMitKostenListe.Add(regulierVentilMitKosten);
            }

            // OrderByDescending on the bool puts products that support the control deviation
            // first. ThenBy on IstAusserHalbKvMinUndKvMax puts false, meaning within the Kv range,
            // before true. The remaining deviations are compared ascending, so the smallest
            // deviation wins each tie.
            var kostengünstigstesRegulierventil = regulierVentilMitKostenListe.OrderByDescending(a => a.IstWerte.RegelDifferenzOk)
                                                                              .ThenBy(a => a.IstAusserHalbKvMinUndKvMax)
                                                                              .ThenBy(a => a.MaximalZulässigerDruckverlustAbweichung)
                                                                              .ThenBy(a => a.NennweitenAbweichung)
                                                                              .ThenBy(a => a.VentilAutoritätAbweichung).FirstOrDefault();

            // An empty product sequence also lands here, because Any is false for an empty list.
            // The message is raised and null is returned even though the sort found nothing.
            if (!regulierVentilMitKostenListe.Any(a => a.IstWerte.RegelDifferenzOk))
            {
                messageCollection.Add(MessageFactory.CreateMessage(new InvalidBauteilException(regulierVentil,
                                                                                               DitaTextFactory.HZ_RegulierVentilXpBandError(
                                                                                                   regulierVentil.HauptBauteil.DisplayName,
                                                                                                   string.Format("{0:F0}K", regulierVentil.RegelDifferenz)))), true);
                kostengünstigstesRegulierventil = null;
            }

            // Candidate scoring set each product on the valve in turn; clearing leaves no article
            // attached. The winner is applied later by SetzeRegulierVentilProdukteUndMerkmale.
            regulierVentil.ClearArtikel();

            return kostengünstigstesRegulierventil?.RegulierVentil;
        }

        /// <summary>
        /// Scores one candidate product. If the product cannot handle the valve's control
        /// deviation, only that flag is recorded. Otherwise the method computes the adapter-reduced
        /// Kv and snaps it to a setting. From that it derives the throttled pressure loss, the
        /// product's nominal diameter and the resulting valve authority.
        /// </summary>
        private RegulierVentilMitKosten ErmittleRegulierVentilMitKosten(
            StatischesHeizungsRegulierVentil regulierVentil,
            Teilstrecke teilstrecke, RegulierVentilKostenSollwerte kostenSollwerte,
            DruckVerlust druckverlustAutoritätsBerechnung,
            Volumenstrom volumenstromRegulierVentil,
            IRohrfolgeErmittler rohrfolgeErmittler,
            IAufKvWertEinstellbaresVentil regulierVentilProdukt, DruckVerlust? maximalerDruckverlust)
        {
            //Prüfen, ob RegelDifferenzOk
            RegulierVentilKostenIstWerte regulierVentilKostenIstWerte;
            if (!regulierVentilProdukt.SupportsRegelDifferenz(regulierVentil.RegelDifferenz))
            {
                regulierVentilKostenIstWerte = new RegulierVentilKostenIstWerte
                {
                    RegelDifferenzOk = false
                };
            }
            else
            {
                // The product's allowed maximum pressure loss depends on the control deviation, so
                // it is filled in per candidate rather than once in the cost targets.
                kostenSollwerte.DruckverlustMaxSoll = regulierVentilProdukt.GetMaximalerDruckVerlust(regulierVentil.RegelDifferenz);
                kostenSollwerte.DruckVerlustSoll = HydraulicCalculator.BerechneDruckverlust(kostenSollwerte.KvWertSoll, volumenstromRegulierVentil);

                //Abweichungen berechnen
                var kvIstAbzüglichRegulierVentilAdapter = BerechneKvIstAbzüglichRegulierVentilAdapter(kostenSollwerte.KvWertSoll, regulierVentil, teilstrecke, regulierVentilProdukt, rohrfolgeErmittler);
                // The optional maximum pressure loss of the caller caps the snapped setting,
                // independently of the product maximum stored just above.
                var istKvWert = BestimmeEinstellbarenKvWertImAutoritätsBereich(regulierVentilProdukt,
                                                                               regulierVentil,
                                                                               kvIstAbzüglichRegulierVentilAdapter,
                                                                               volumenstromRegulierVentil,
                                                                               maximalerDruckverlust);

                regulierVentilKostenIstWerte = new RegulierVentilKostenIstWerte
                {
                    KvWertIst = istKvWert,
                    ZuDrosselnderDruckVerlustIst = HydraulicCalculator.BerechneDruckverlust(istKvWert, volumenstromRegulierVentil),
                    NennweiteIst = regulierVentilProdukt.Nennweite,
                    RegelDifferenzOk = true
                };

                // Authority is the throttled loss divided by the authority pressure loss, in
                // percent. For example, 5 kPa throttled over 20 kPa gives 25 %.
                regulierVentilKostenIstWerte.VentilAutoritätIst = Verhältnis.FromProzent((regulierVentilKostenIstWerte.ZuDrosselnderDruckVerlustIst * 100) /
                                                                                         druckverlustAutoritätsBerechnung);
            }

            return new RegulierVentilMitKosten(regulierVentilProdukt, regulierVentilKostenIstWerte, kostenSollwerte, regulierVentil.RegelDifferenz);
        }

        /// <summary>
        /// Same adapter deduction as SetzeRegulierVentilProdukteUndMerkmale, but the adapters are
        /// only determined, not applied. The flow rate is read again from the section. The product
        /// stays set on the valve until the caller clears the article.
        /// </summary>
        private KvWert BerechneKvIstAbzüglichRegulierVentilAdapter(KvWert kvSoll, StatischesHeizungsRegulierVentil regulierVentil, Teilstrecke teilstrecke, IAufKvWertEinstellbaresVentil regulierVentilProdukt, IRohrfolgeErmittler rohrfolgeErmittler)
        {
            regulierVentil.SetProdukt(regulierVentilProdukt);
            var artikelfolge = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();
            var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
            var adapter = BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, regulierVentil, teilstrecke, artikelfolge).SelectMany(item => item.Value);

            var druckverlustAdapter = BerechneDruckverlustDurchAdapter(teilstrecke, adapter);
            var druckverlustRegulierVentil = HydraulicCalculator.BerechneDruckverlust(kvSoll, volumenstrom);
            var zuDrosselnderDruckverlust = druckverlustRegulierVentil - druckverlustAdapter;
            // Clamped as in the final calculation, so adapters with more loss than the target
            // never produce a negative throttle loss.
            if (zuDrosselnderDruckverlust < DruckVerlust.Zero)
            {
                zuDrosselnderDruckverlust = DruckVerlust.Zero;
            }

            var kv = HydraulicCalculator.BerechneKvWert(zuDrosselnderDruckverlust, volumenstrom);

            return kv;
        }

        private static KvWert BestimmeEinstellbarenKvWertImAutoritätsBereich(IAufKvWertEinstellbaresVentil regulierVentilProdukt,
                                                                             StatischesHeizungsRegulierVentil regulierventil,
                                                                             KvWert kvSoll,
                                                                             Volumenstrom volumenstrom,
                                                                             DruckVerlust? maximalerDruckverlust)
        {
            // Only the Kv is needed here; the in-range flag is discarded.
            return BestimmeEinstellbarenKvWert(regulierVentilProdukt, regulierventil, kvSoll, volumenstrom, maximalerDruckverlust, out _);
        }

        /// <summary>
        /// Turns a Kv target into a Kv the product can actually reach. The target pressure loss is
        /// capped at the optional maximum, and the Kv is recomputed from the capped loss. The
        /// result is then snapped to a setting when it lies within the characteristic's Kv range,
        /// or clamped to the nearer edge of that range otherwise. The out flag is false when the
        /// target was capped or lay outside the range. The valve may be null, in which case a null
        /// control deviation selects the characteristic.
        /// </summary>
        internal static KvWert BestimmeEinstellbarenKvWert(IAufKvWertEinstellbaresVentil regulierVentilProdukt,
                                                         StatischesHeizungsRegulierVentil regulierventil,
                                                         KvWert kvSoll,
                                                         Volumenstrom volumenstrom,
                                                         DruckVerlust? maximalerDruckverlust,
                                                         out bool istKvSollInEinstellbarenBereich)
        {
            DesktopLogger.Instance.Log(" ");
            DesktopLogger.Instance.Log($"# Regulierventil {regulierventil?.ObjectId} BestimmeEinstellbarenKvWert");

            istKvSollInEinstellbarenBereich = true;

            var dpSoll = HydraulicCalculator.BerechneDruckverlust(kvSoll, volumenstrom);
            DesktopLogger.Instance.Log($"KvSoll={kvSoll}, dpSoll={dpSoll}");

            // For example, a target of 12 kPa with a maximum of 10 kPa is lowered to 10 kPa. The
            // Kv is then recomputed at the same flow, so it rises.
            if (maximalerDruckverlust.HasValue && dpSoll > maximalerDruckverlust)
            {
                istKvSollInEinstellbarenBereich = false;
                dpSoll = maximalerDruckverlust.Value;
                kvSoll = HydraulicCalculator.BerechneKvWert(dpSoll, volumenstrom);
                DesktopLogger.Instance.Log($"KvSoll={kvSoll}, dpSoll={maximalerDruckverlust} (Korrigiert wg. Überschreitung Max. zul. Druckverlust");
            }

            var regelDifferenz = regulierventil?.RegelDifferenz;
            // The characteristic is chosen by the valve's control deviation, and its minimum and
            // maximum y values bound the reachable Kv.
            var kvMin = regulierVentilProdukt.GetKvWertKennlinie(regelDifferenz).MinimalerYWert;
            var kvMax = regulierVentilProdukt.GetKvWertKennlinie(regelDifferenz).MaximalerYWert;

            DesktopLogger.Instance.Log($"Kvmin = {kvMin} | kvMax= {kvMax}");
            if (kvSoll >= kvMin && kvSoll <= kvMax)
            {
                // packesstueck is true only for differential pressure regulators and riser
                // balancing valves. thermostatventilModus is true when the valve does not
                // implement IThermostatventil. Both are passed on as flags to the setting lookup.
                var packesstueck = regulierventil is DifferenzdruckRegler or Strangregulierventil;
                var thermostatventilModus = !(regulierventil is IThermostatventil);
                var einstellung = regulierVentilProdukt.GetKvWertKennlinie(regelDifferenz).GetVentilEinstellung(kvSoll
                                                                                                                        ,
                                                                                                                 thermostatventilModus
                                                                                                               , false, packesstueck);
                DesktopLogger.Instance.Log("Nächstgelegene Einstellung = " + einstellung?.GetEinstellungAsString("F1"));
                var ermittelterYWert = regulierVentilProdukt.GetKvWertKennlinie(regelDifferenz).GetYWert(einstellung);
                // The pressure loss at the snapped Kv is recalculated because the snapped setting
                // can give a smaller Kv than the target, and therefore a higher loss than allowed.
                var dpIst = HydraulicCalculator.BerechneDruckverlust(ermittelterYWert, volumenstrom);

                // A second lookup happens only when a maximum is given, the snapped loss exceeds
                // it and packesstueck is false. It passes false for all flags, and its result is
                // returned without checking the maximum again.
                if (maximalerDruckverlust.HasValue && dpIst > maximalerDruckverlust && !packesstueck)
                {
                    einstellung = regulierVentilProdukt.GetKvWertKennlinie(regelDifferenz).GetVentilEinstellung(kvSoll, false
                                                                                                              , false, false);
                    DesktopLogger.Instance.Log("Druckverlust zu hoch -> nächst höhere Einstellung = " + einstellung?.GetEinstellungAsString("F1"));
                    ermittelterYWert = regulierVentilProdukt.GetKvWertKennlinie(regelDifferenz).GetYWert(einstellung);
                    dpIst = HydraulicCalculator.BerechneDruckverlust(ermittelterYWert, volumenstrom);
                }
                DesktopLogger.Instance.Log($"KvIst={ermittelterYWert}, dpIst={dpIst}, Einstellung ={einstellung}");
                return ermittelterYWert;
            }

            istKvSollInEinstellbarenBereich = false;

            // Here kvSoll may already be the capped value. For example, with a range of 0.1 to
            // 2.0, a target of 0.05 yields 0.1 and a target of 3.0 yields 2.0, with no setting
            // lookup.
            var kvRand = kvSoll < kvMin ? kvMin : kvMax;
            DesktopLogger.Instance.Log($"KvIst = {kvRand} Außerhalb Kennlinie, Randbereich wird verwendet");
            return kvRand;
        }

        private static void WriteLineProductData(StatischesHeizungsRegulierVentil regulierVentil, IAufKvWertEinstellbaresVentil regulierVentilProdukt,
                                    double? regelDifferenz)
        {
            var einstellungen = regulierVentilProdukt.GetKvWertKennlinie(regulierVentil.RegelDifferenz).Einstellungen.Reverse().ToArray();
            foreach (var einstellung in einstellungen)
            {
            }

            foreach (var einstellung in einstellungen)
            {
                var y = regulierVentilProdukt.GetKvWertKennlinie(regelDifferenz).GetYWert(einstellung);
            }
        }
    }
}
