/*
 * Selects and configures a differential pressure regulator product for the static regulating valve
 * of a flow path section. The public entry writes target values onto the regulator model and
 * derives the pressure drop that its target Kv value causes at the section's volume flow. It then
 * either copies that drop as actual values, when the regulator has a parent component, or picks a
 * product: the fixed Datanorm link if one is set, otherwise the best-ranked candidate from the
 * regulator's product sequence. Each candidate is scored by temporarily assigning it to the model,
 * subtracting adapter losses and clamping pressures and Kv to its ranges. The chosen product is
 * then assigned, its adapters are stored, and the actual dp, Kv, setting and downstream pressure
 * are written.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Logger;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using System.Collections.Generic;
using System.Linq;
using Anschluss = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschluss;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    /// <summary>
    /// Adds differential pressure regulator selection to the regulating valve design service, using
    /// the base class's ProductData and BauteilAdapterErmittlungsRegel.
    /// </summary>
    public class DifferenzdruckReglerProduktAuslegungsService : RegulierventilAuslegungsService
    {


        public DifferenzdruckReglerProduktAuslegungsService(IProductData productData, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel) : base(productData, bauteilAdapterErmittlungsRegel)
        {
        }

        /// <summary>
        /// Returns without changes when the section has no static regulating valve or when that
        /// valve is not a DifferenzdruckRegler. autoritätMin, autoritätMax and
        /// maximalerDruckverlust are only passed on to candidate selection.
        /// </summary>
        public void SetzeProduktUndMerkmaleFürEinreguliert(AbschnittsFließweg abschnittsFließweg, DruckVerlust druckverlustAutoritätsBerechnung, 
                                                           DruckVerlust hinterDruckDifferenzSoll, Verhältnis? autoritätMin, Verhältnis? autoritätMax, 
                                                           DruckVerlust? maximalerDruckverlust, IRohrfolgeErmittler rohrfolgeErmittler)
        {
            if (abschnittsFließweg.StatischesRegulierVentil != null)
            {
                var differenzdruckRegler = abschnittsFließweg.StatischesRegulierVentil as DifferenzdruckRegler;
                if (differenzdruckRegler == null) return;

                differenzdruckRegler.HinterDruckDifferenzSoll = hinterDruckDifferenzSoll;
                differenzdruckRegler.VentilautoritätsGesamtDruckVerlustSoll = druckverlustAutoritätsBerechnung;

                var teilstreckeMitRegulierVentil = abschnittsFließweg.RegulierVentilTeilstrecke;
                // The section's design case must carry a volume flow, and the valve must carry a
                // target Kv, because both are read through Value.
                var volumenstrom = teilstreckeMitRegulierVentil.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
                var kvWert = abschnittsFließweg.StatischesRegulierVentil.KvSollWert.Value;
                DruckVerlust dpIst = HydraulicCalculator.BerechneDruckverlust(kvWert, volumenstrom); //Vorgabe der Mechanik

                // This derived drop is the target that later gets reduced by adapter losses and
                // clamped to the product's range.
                differenzdruckRegler.DifferenzDruckSollWert = dpIst;

                // With a parent component no product is selected, and both actual pressures are
                // set to the same derived drop.
                if (differenzdruckRegler.ParentBauteil != null)
                {
                    differenzdruckRegler.KvIstWert = kvWert;
                    differenzdruckRegler.DifferenzDruckIstWert = dpIst; //Vorgabe der Mechanik
                    differenzdruckRegler.HinterDruckDifferenzIst = dpIst; //Vorgabe der Mechanik
                }
                else
                {
                    // Logging is switched off during selection so the per-candidate logging in
                    // BestimmeEinstellbarenHinterdruck stays quiet, and switched back on right after.
                    DesktopLogger.Instance.IsLogDisabled = true;
                    // A fixed Datanorm link takes precedence over cost-based ranking, so
                    // autoritätMin, autoritätMax and maximalerDruckverlust only matter when no
                    // link is set.
                    var differenzDruckregler = differenzdruckRegler.Merkmale.FestgelegterDatanormLink != null
                                                ? differenzdruckRegler.GetProdukt<IDifferenzDruckRegler>(ProductData.TechnischeDatenRepository, differenzdruckRegler.Merkmale.FestgelegterDatanormLink)
                                                : TryGetDifferenzDruckReglerProduktMitGeringstenKosten(differenzdruckRegler,
                                                    teilstreckeMitRegulierVentil, new DifferenzDruckreglerKostenSollwerte
                                                    {
                                                        NennweiteSoll = teilstreckeMitRegulierVentil.Rohr.Nennweite,
                                                        VentilAutoritätMinSoll = autoritätMin,
                                                        VentilAutoritätMaxSoll = autoritätMax,
                                                        KvWertSoll = kvWert,
                                                        DifferenzDruckSoll = dpIst,
                                                        HinterDruckDifferenzSoll = hinterDruckDifferenzSoll,
                                                    }, maximalerDruckverlust, druckverlustAutoritätsBerechnung, hinterDruckDifferenzSoll, volumenstrom, rohrfolgeErmittler);
                    DesktopLogger.Instance.IsLogDisabled = false;
                    // When no product is found, the regulator keeps the target values written
                    // above but gets no product, adapters or actual values.
                    if (differenzDruckregler == null) return;

                    var produktMitInfo = new DifferenzDruckReglerProduktMitInfo(differenzDruckregler, differenzdruckRegler, abschnittsFließweg, volumenstrom, teilstreckeMitRegulierVentil);

                    SetzeRegulierVentilProdukteUndMerkmale(produktMitInfo, rohrfolgeErmittler, hinterDruckDifferenzSoll);
                }
            }
        }

        /// <summary>
        /// Applies the chosen product for real. It uses the same order of steps as candidate
        /// scoring (assign product, find adapters, subtract their loss, clamp), so the written
        /// values match what the ranking saw for this product.
        /// </summary>
        private void SetzeRegulierVentilProdukteUndMerkmale(DifferenzDruckReglerProduktMitInfo differenzDruckReglerProduktMitInfo, IRohrfolgeErmittler rohrfolgeErmittler, DruckVerlust hinterDruckDifferenzSoll)
        {
            var differenzdruckRegler = differenzDruckReglerProduktMitInfo.DifferenzdruckRegler;
            var differenzDruckregler = differenzDruckReglerProduktMitInfo.DifferenzDruckReglerProdukt;
            var teilstreckeMitRegulierVentil = differenzDruckReglerProduktMitInfo.RegulierVentilTeilstrecke;
            var volumenstrom = differenzDruckReglerProduktMitInfo.Volumenstrom;
            differenzdruckRegler.SetProdukt(differenzDruckregler);

            //Anschluss Adapter
            var rohrfolge = rohrfolgeErmittler.GetRohrfolge(teilstreckeMitRegulierVentil).ToArray();
            var regulierVentilAdapter = BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, differenzdruckRegler,
                                                                                                   teilstreckeMitRegulierVentil, rohrfolge);
            // Unlike candidate scoring, the adapters are stored here, so they remain on the model
            // after selection.
            BauteilAdapterErmittlungsRegel.SetAnschlussAdapters(regulierVentilAdapter);
            // Adapters of all entries are flattened into one sequence for the loss calculation.
            var anschlussAdapter = regulierVentilAdapter.SelectMany(item => item.Value);

            var dpIstZuDrosselnSoll = differenzdruckRegler.DifferenzDruckSollWert.Value;

            var druckverlustAnschlussadapter = BerechneDruckverlustDurchAdapter(teilstreckeMitRegulierVentil, anschlussAdapter);

            // Example: a target drop of 10 with adapters losing 2 leaves 8 for the regulator
            // itself to throttle.
            DruckVerlust zuDrosselnStatischerSoll = dpIstZuDrosselnSoll - druckverlustAnschlussadapter;
            // The clamped drop, not the target, is what Kv and the setting are derived from, so
            // actual dp and Kv stay consistent with each other.
            differenzdruckRegler.DifferenzDruckIstWert = BestimmeEinstellbarenVordruck(differenzDruckregler, zuDrosselnStatischerSoll, volumenstrom);
            differenzdruckRegler.KvIstWert = HydraulicCalculator.BerechneKvWert(differenzdruckRegler.DifferenzDruckIstWert.Value, volumenstrom);
            // Stays null when the product has no Kv setting curve.
            differenzdruckRegler.KvEinstellung = BestimmeEinstellbarenKvWertAusKvEinstellwertKennlinie(differenzDruckregler, differenzdruckRegler, 
                                                                                                       differenzdruckRegler.DifferenzDruckIstWert.Value, volumenstrom);
            // The downstream pressure comes from the requested downstream difference,
            // independently of the throttled drop above.
            differenzdruckRegler.HinterDruckDifferenzIst = BestimmeEinstellbarenHinterdruck(differenzDruckregler, differenzdruckRegler, hinterDruckDifferenzSoll);
        }

        /// <summary>
        /// Ranks every distinct candidate of the regulator's product sequence and returns the best
        /// one, or null when there is no sequence or no candidate. Candidates are assigned to the
        /// model during scoring, so articles are cleared before and after, leaving the model
        /// without a product for the caller to set.
        /// </summary>
        private IDifferenzDruckRegler TryGetDifferenzDruckReglerProduktMitGeringstenKosten(DifferenzdruckRegler differenzdruckRegler, Teilstrecke teilstrecke,
                                                                                           DifferenzDruckreglerKostenSollwerte kostenSollwerte, DruckVerlust? maximalerDruckverlust,
                                                                                           DruckVerlust druckverlustAutoritätsBerechnung, DruckVerlust hinterDruckDifferenzSoll,
                                                                                           Volumenstrom volumenstromRegulierVentil, IRohrfolgeErmittler rohrfolgeErmittler)
        {
            differenzdruckRegler.ClearArtikel();

            var produktfolge = differenzdruckRegler.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
            if (produktfolge == null) return null;

            // The Datanorm link of every candidate is read, so every product in the sequence must
            // carry one.
            var differenzdruckreglerProdukte = differenzdruckRegler.GetProdukte<IDifferenzDruckRegler>(ProductData.TechnischeDatenRepository, produktfolge).ToArray();

            var listAllProdukte = new List<DifferenzDruckReglerMitKosten>();
            // Candidates with an already seen article id are dropped; the first occurrence in
            // product-sequence order is kept.
            var processedArtikelNummern = new HashSet<string>();
            var verfügbareProdukte = new List<IDifferenzDruckRegler>();
            foreach (var differenzdruckreglerProdukt in differenzdruckreglerProdukte)
            {
                if (!processedArtikelNummern.Contains(differenzdruckreglerProdukt.DatanormLink.ArtikelId))
                {
                    verfügbareProdukte.Add(differenzdruckreglerProdukt);
                    processedArtikelNummern.Add(differenzdruckreglerProdukt.DatanormLink.ArtikelId);
                }
            }

            foreach (var differenzdruckreglerProdukt in verfügbareProdukte)
            {
                var differenzDruckReglerMitKosten = ErmittledifferenzDruckReglerProduktMitKosten(differenzdruckRegler, teilstrecke, kostenSollwerte,
                                                                                                druckverlustAutoritätsBerechnung, hinterDruckDifferenzSoll,
                                                                                                volumenstromRegulierVentil, rohrfolgeErmittler,
                                                                                                differenzdruckreglerProdukt, maximalerDruckverlust);
                listAllProdukte.Add(differenzDruckReglerMitKosten);
            }
            // nach Kosten sortiert                                               

            var productQuery = listAllProdukte.OrderBy(a => a.IstAusserHalbDifferenzDruckÜbergabekreisMinUndMax)
                                              .ThenBy(a => a.IstAusserHalbDifferenzDruckMinUndMax)
                                              .ThenBy(a => a.IstAusserHalbKvMinUndKvMax)
                                              .ThenBy(a => a.IstGrößerTsDn)
                                              .ThenBy(a => a.NennweitenAbweichung)
                                              .ThenBy(a => a.DifferenzdruckAbweichung)
                                              .ThenBy(a => a.VentilAutoritätAbweichung);
            // Boolean keys sort false before true, so products inside the transfer-circuit dp
            // range come first, then those inside the dp range, then inside the Kv range, then
            // those not larger than the pipe DN. Remaining ties go by smallest nominal size, dp
            // and authority deviation. OrderBy is stable, so full ties keep sequence order.
            var reglerMitKosten = productQuery.FirstOrDefault();

            differenzdruckRegler.ClearArtikel();
            return reglerMitKosten?.DifferenzDruckRegler;
        }

        /// <summary>
        /// Scores one candidate by computing the values it could actually reach and pairing them
        /// with the targets. As a side effect, the candidate is assigned to the regulator model
        /// while its adapters are found.
        /// </summary>
        private DifferenzDruckReglerMitKosten ErmittledifferenzDruckReglerProduktMitKosten(DifferenzdruckRegler differenzdruckRegler, Teilstrecke teilstrecke,
                                                                                            DifferenzDruckreglerKostenSollwerte kostenSollwerte, DruckVerlust druckverlustAutoritätsBerechnung,
                                                                                            DruckVerlust hinterDruckDifferenzSoll, Volumenstrom volumenstromRegulierVentil,
                                                                                            IRohrfolgeErmittler rohrfolgeErmittler, IDifferenzDruckRegler differenzDruckReglerProdukt,
                                                                                            DruckVerlust? maximalerDruckverlust)
        {
            var zuDrosselnSoll = kostenSollwerte.DifferenzDruckSoll;
            // The adapter loss depends on the candidate, so the drop to throttle is recomputed for
            // each product.
            var dpIstZuDrosselnSoll = BerechneDifferenzDruckAbzüglichAdapter(zuDrosselnSoll, differenzdruckRegler, teilstrecke,
                                                                        differenzDruckReglerProdukt, rohrfolgeErmittler);
            var zuDrosselnIstStatischerValue = BestimmeEinstellbarenVordruck(differenzDruckReglerProdukt, dpIstZuDrosselnSoll, volumenstromRegulierVentil);

            var zuDrosselnIstHinterdruck = BestimmeEinstellbarenHinterdruck(differenzDruckReglerProdukt, differenzdruckRegler, hinterDruckDifferenzSoll);
            // In the public entry path, this volume flow and volumenstromRegulierVentil come from
            // the same section.
            var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
            // KvEinstellung on the target values is recomputed for this candidate and copied into
            // KvWertIst immediately below.
            kostenSollwerte.KvEinstellung = HydraulicCalculator.BerechneKvWert(zuDrosselnIstStatischerValue, volumenstrom);
            var kvEinstellung = BestimmeEinstellbarenKvWertAusKvEinstellwertKennlinie(differenzDruckReglerProdukt, differenzdruckRegler,
                                                                                        zuDrosselnIstStatischerValue, volumenstromRegulierVentil);
            var kostenIstWerte = new DifferenzdruckReglerlKostenIstWerte
            {
                KvWertIst = kostenSollwerte.KvEinstellung.Value,
                ZuDrosselnderDruckVerlustIst = zuDrosselnIstStatischerValue,
                ZuDrosselnderDruckVerlustIstÜbergabekreis = zuDrosselnIstHinterdruck,
                NennweiteIst = differenzDruckReglerProdukt.Nennweite,
                KvEinstellung = kvEinstellung
            };

            // Authority is the throttled drop as a percentage of the reference drop. Example:
            // throttling 8 against a reference of 40 gives 8 * 100 / 40 = 20 %.
            kostenIstWerte.VentilAutoritätIst = Verhältnis.FromProzent(kostenIstWerte.ZuDrosselnderDruckVerlustIst * 100 / druckverlustAutoritätsBerechnung);
            var differenzDruckReglerMitKosten = new DifferenzDruckReglerMitKosten(differenzDruckReglerProdukt, kostenIstWerte, kostenSollwerte, teilstrecke.Rohr.Nennweite);
            return differenzDruckReglerMitKosten;
        }

        /// <summary>
        /// Clamps the drop to throttle to what the product can produce. The lower bound is the drop
        /// at full opening (Kvs at this flow), and the upper bound is the product's maximum
        /// differential pressure. A missing Kvs gives a lower bound of zero, and a missing maximum
        /// leaves no upper bound. The lower bound is checked first, so it wins if it exceeds the
        /// maximum. Example: full-open drop 3, maximum 50: a target of 2 gives 3, 60 gives 50, and
        /// 20 stays 20.
        /// </summary>
        private DruckVerlust BestimmeEinstellbarenVordruck(IDifferenzDruckRegler differenzDruckReglerProdukt, DruckVerlust zuDrosselnSoll, Volumenstrom volumenstrom)
        {
            var kvSWert = differenzDruckReglerProdukt.KvsWert;
            var druckverlustBeiVollerÖffnung = kvSWert == null ? DruckVerlust.Zero : HydraulicCalculator.BerechneDruckverlust(kvSWert.Value, volumenstrom);
            var maximalerDruckverlustGesperrt = differenzDruckReglerProdukt.MaximalerDifferenzDruck;

            if (zuDrosselnSoll < druckverlustBeiVollerÖffnung) return druckverlustBeiVollerÖffnung;
            if (maximalerDruckverlustGesperrt != null && zuDrosselnSoll > maximalerDruckverlustGesperrt) return maximalerDruckverlustGesperrt.Value;
            return zuDrosselnSoll;
        }

        /// <summary>
        /// Snaps the requested downstream pressure to a setting on the product's differential
        /// pressure curve. The parameter receives hinterDruckDifferenzSoll from both callers.
        /// Logging happens for each call, which is why the public entry disables it around
        /// selection.
        /// </summary>
        private DruckVerlust BestimmeEinstellbarenHinterdruck(IDifferenzDruckRegler differenzDruckReglerProdukt, DifferenzdruckRegler differenzdruckRegler, DruckVerlust zuDrosselnSoll)
        {
            var kennlinie = differenzDruckReglerProdukt.DifferenzDruckKennlinie;
            DruckVerlust yMin = kennlinie.MinimalerYWert;
            DruckVerlust yMax = kennlinie.MaximalerYWert;
            DesktopLogger.Instance.Log(" ");
            DesktopLogger.Instance.Log($"# Differenzdruckregler {differenzdruckRegler.ObjectId} BestimmeEinstellbaren Druckverlust");
            DesktopLogger.Instance.Log($"dpMin = {yMin} | dpMax= {yMax}");
            if (zuDrosselnSoll >= yMin && zuDrosselnSoll <= yMax)
            {
                //zuDrosselnSoll = dpSoll
                var nächsteEinstellung = differenzDruckReglerProdukt.DifferenzDruckKennlinie.GetVentilEinstellung(zuDrosselnSoll, nearest: true);

                DesktopLogger.Instance.Log($"Nächstgelegene Einstellung = {nächsteEinstellung.GetEinstellungAsString()} für dpSoll = {zuDrosselnSoll}");

                var y = kennlinie.GetYWert(nächsteEinstellung);
                DesktopLogger.Instance.Log($"dpIst={y}, Einstellung ={nächsteEinstellung}");
                return kennlinie.GetYWert(nächsteEinstellung);
            }

            // Example: a curve spanning 5 to 30 turns a request of 40 into 30 and a request of 2
            // into 5.
            DruckVerlust dpSollAußerhalb = zuDrosselnSoll < yMin ? yMin : yMax; //Zuordnen des nähsten da 0 erwünscht ist
            DesktopLogger.Instance.Log($"dpSoll = {dpSollAußerhalb} Außerhalb Kennlinie, Randbereich wird verwendet");
            return dpSollAußerhalb;
        }

        /// <summary>
        /// Despite the parameter names, the second argument is the regulator model and the fourth
        /// is the candidate product. The candidate is assigned to the model so adapters can be
        /// looked up, but unlike the final application, the adapters are not stored.
        /// </summary>
        private DruckVerlust BerechneDifferenzDruckAbzüglichAdapter(
            DruckVerlust differenzDruckSoll, DifferenzdruckRegler differenzDruckReglerProdukt,
                                                      Teilstrecke teilstrecke, IDifferenzDruckRegler differenzDruckRegler,
            IRohrfolgeErmittler rohrfolgeErmittler)
        {
            // The model keeps this candidate until the ranking method clears its articles.
            differenzDruckReglerProdukt.SetProdukt(differenzDruckRegler);

            var rohrfolge = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();
            var anschlussAdapter =
                 BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, differenzDruckReglerProdukt,
                                                                            teilstrecke, rohrfolge)
                                               .SelectMany(item => item.Value);

            var druckverlustAnschlussadapter = BerechneDruckverlustDurchAdapter(teilstrecke, anschlussAdapter);

            // The result can drop below zero when adapter losses exceed the target; the clamp in
            // BestimmeEinstellbarenVordruck then raises it to at least the full-open drop.
            DruckVerlust dpZuDrosselnSoll = differenzDruckSoll - druckverlustAnschlussadapter;
            return dpZuDrosselnSoll;
        }

        /// <summary>
        /// Returns null when the product has no Kv setting curve. Otherwise it computes the Kv that
        /// produces the given drop at this flow. Inside the product's Kv range, it snaps that Kv to
        /// the nearest setting's curve value; outside the range, it returns the nearer limit.
        /// </summary>
        private KvWert? BestimmeEinstellbarenKvWertAusKvEinstellwertKennlinie(IDifferenzDruckRegler differenzDruckReglerProdukt, DifferenzdruckRegler differenzdruckRegler, DruckVerlust differenzDruck, Volumenstrom volumenstrom)
        {
            if (differenzDruckReglerProdukt.KvWertKennlinie == null) return null;

            var kvMin = differenzDruckReglerProdukt.MinimalerKvWert;
            var kvMax = differenzDruckReglerProdukt.MaximalerKvWert;
            var kvIst = HydraulicCalculator.BerechneKvWert(differenzDruck, volumenstrom);
            if (kvIst >= kvMin && kvIst <= kvMax)
            {
                var nächsteEinstellung = differenzDruckReglerProdukt.KvWertKennlinie
                                                                    .GetVentilEinstellung(kvIst, nearest: true);
                return differenzDruckReglerProdukt.KvWertKennlinie.GetYWert(nächsteEinstellung);
            }

            // Example: with a Kv range of 0.5 to 4, a required Kv of 6 yields 4, and 0.2 yields
            // 0.5.
            return kvIst < kvMin ? kvMin : kvMax;
        }

    }
}
