/*
 * Sizes and sets Rücklaufverschraubung components in two phases, using ProductData and
 * BauteilAdapterErmittlungsRegel from the base class. In the open phase it resets each component,
 * picks the product whose Nennweite is nearest the pipe's, sets its adapters and sets KvIstWert to
 * the curve's maximum. In the regulated phase it turns the remaining pressure on a flow path into
 * a target Kv and snaps it to a value the product's curve can reach. The regulated phase reads
 * Produkt and KvIstWert set by the open phase, so the open phase must run first. A separate method
 * sums the pressure loss from the KvIstWert values of a pipe section.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    public class RücklaufverschraubungsAuslegungsService : RegulierventilAuslegungsService
    {
        public RücklaufverschraubungsAuslegungsService(IProductData productData, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel) : base(productData, bauteilAdapterErmittlungsRegel)
        {
        }

        /// <summary>
        /// Visits every Rücklaufverschraubung in every section of every path. The path's flag is
        /// overwritten once per component, so the last component visited on a path sets the final
        /// value.
        /// </summary>
        public void SetzeProduktUndMerkmaleFürOffen(List<AbschnittsFließweg> abschnittsFließwege, IRohrfolgeErmittler rohrfolgeErmittler, bool sindRücklaufverschraubungenVoreinstellbar)
        {
            foreach (var abschnittsFließweg in abschnittsFließwege)
            {
                foreach (var heizung in abschnittsFließweg.Teilstrecken)
                {
                    foreach (var rücklaufverschraubung in heizung.Einbauteile.OfType<Rücklaufverschraubung>())
                    {
                        if (rücklaufverschraubung is HahnBlockIntegriertesAbsperrVentil)
                        {
                            abschnittsFließweg.IstRückLaufVerschraubungVoreinstellbar = false;
                        }
                        else
                        {
                            // A value set on the component overrides the global flag. For example,
                            // FestgelegtIstVoreinzustellen false with a global true gives false,
                            // and null with a global true gives true.
                            abschnittsFließweg.IstRückLaufVerschraubungVoreinstellbar = rücklaufverschraubung.Merkmale.FestgelegtIstVoreinzustellen ?? sindRücklaufverschraubungenVoreinstellbar;
                        }
                        // The enclosing section is passed in, so the product is sized against that
                        // section's pipe.
                        SetzeProduktUndMerkmaleFürOffen(rohrfolgeErmittler, sindRücklaufverschraubungenVoreinstellbar, rücklaufverschraubung, heizung);
                    }
                }
            }
        }

        public void SetzeProduktUndMerkmaleFürOffen(IRohrfolgeErmittler rohrfolgeErmittler, bool sindRücklaufverschraubungenVoreinstellbar, Rücklaufverschraubung rücklaufverschraubung, Teilstrecke teilstrecke)
        {
            IAufKvWertEinstellbaresVentil rücklaufverschraubungProdukt = null;
            // The article and KvIstWert are cleared first. If no Produktfolge or product is found,
            // the component is left with no article and a null Kv.
            rücklaufverschraubung.ClearArtikel();
            rücklaufverschraubung.KvIstWert = null;
            var produktfolge = rücklaufverschraubung.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
            if (produktfolge != null)
            {
                // Sorts by the distance in Nennweite from the pipe. With a pipe of 15 and products
                // 10, 15 and 20, the product with 15 wins. OrderBy keeps ties in their original
                // order, so with products 10 and 20 only, the 10 comes first.
                rücklaufverschraubungProdukt = rücklaufverschraubung.GetProdukte<IRücklaufVerschraubung>(ProductData.TechnischeDatenRepository, produktfolge).ToArray().OrderBy(r => Math.Abs(r.Nennweite - teilstrecke.Rohr.Nennweite)).First();
            }
            if (rücklaufverschraubungProdukt != null)
            {
                rücklaufverschraubung.SetProdukt(rücklaufverschraubungProdukt);
                // Adapters are worked out and set only after the product has been assigned, using
                // the section's pipe sequence.
                var rohrFolge = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();
                var adapterListe = BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, rücklaufverschraubung, teilstrecke, rohrFolge, null);
                BauteilAdapterErmittlungsRegel.SetAnschlussAdapters(adapterListe);
                // In the open state the component is taken as fully open, with the highest Kv of
                // its curve at the current RegelDifferenz.
                rücklaufverschraubung.KvIstWert = rücklaufverschraubungProdukt.GetKvWertKennlinie(rücklaufverschraubung.RegelDifferenz).MaximalerYWert;
            }
        }

        public void SetzeMerkmaleFürEinreguliert(IEnumerable<AbschnittsFließweg> abschnittsFließwege, bool sindRücklaufverschraubungenVoreinstellbar, DruckVerlust druckVerlustSoll)
        {
            foreach (var abschnittsFließweg in abschnittsFließwege)
            {
                SetzeMerkmaleFürEinreguliert(abschnittsFließweg, sindRücklaufverschraubungenVoreinstellbar, druckVerlustSoll);
            }
        }

        /// <summary>
        /// There are three early exits. With no component on the path, nothing changes. A
        /// HahnBlockIntegriertesAbsperrVentil, or a path with no pressure left, keeps KvSollWert
        /// equal to KvIstWert. For example, a target of 10 and an actual loss of 12 give restDruck
        /// -2, so nothing is regulated, while 10 and 7 give 3.
        /// </summary>
        public void SetzeMerkmaleFürEinreguliert(AbschnittsFließweg abschnittsFließweg, bool sindRücklaufverschraubungenVoreinstellbar, DruckVerlust druckVerlustSoll)
        {
            var rücklaufverschraubung = abschnittsFließweg.Rücklaufverschraubung;
            if (rücklaufverschraubung == null)
            {
                return;
            }

            if (rücklaufverschraubung is HahnBlockIntegriertesAbsperrVentil)
            {
                rücklaufverschraubung.KvSollWert = rücklaufverschraubung.KvIstWert;
                return;
            }

            var restDruck = druckVerlustSoll - abschnittsFließweg.DruckVerlustIst;
            if (restDruck <= DruckVerlust.Zero)
            {
                rücklaufverschraubung.KvSollWert = rücklaufverschraubung.KvIstWert;
                return;
            }

            // When the component is not presettable, KvSollWert and KvIstWert are left exactly as
            // they were.
            var istRückLaufVerschraubungVoreinstellbar = rücklaufverschraubung.Merkmale.FestgelegtIstVoreinzustellen ?? sindRücklaufverschraubungenVoreinstellbar;
            if (istRückLaufVerschraubungVoreinstellbar)
            {
                ReguliereRlv(abschnittsFließweg, rücklaufverschraubung, restDruck);
            }
        }

        /// <summary>
        /// The target loss is restDruck plus the loss the product causes at its highest Kv for this
        /// flow. For example, restDruck 3 plus a fully open loss of 1 gives druckSoll 4. Without a
        /// product only restDruck is used.
        /// </summary>
        public void ReguliereRlv(AbschnittsFließweg abschnittsFließweg, Rücklaufverschraubung rücklaufverschraubung, DruckVerlust restDruck)
        {
            var volumenstrom = abschnittsFließweg.RücklaufverschraubungsTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
            var kvMax = rücklaufverschraubung.Produkt?.GetKvWertKennlinie(rücklaufverschraubung.RegelDifferenz).MaximalerYWert;
            var druckverlust = rücklaufverschraubung.Produkt != null ? HydraulicCalculator.BerechneDruckverlust(kvMax.Value, volumenstrom) : DruckVerlust.Zero;
            var druckSoll = restDruck + druckverlust;

            // Because this method is public, restDruck can arrive negative. Clamping to zero keeps
            // the Kv calculation from getting a negative pressure.
            if (druckSoll < DruckVerlust.Zero)
            {
                druckSoll = DruckVerlust.Zero;
            }

            var kvSoll = HydraulicCalculator.BerechneKvWert(druckSoll, volumenstrom);
            rücklaufverschraubung.KvSollWert = kvSoll;
            // KvIstWert becomes the nearest Kv the product can actually be set to, or null when
            // there is no product.
            rücklaufverschraubung.KvIstWert = rücklaufverschraubung.Produkt == null ? null : BestimmeEinstellbarenKvWert(rücklaufverschraubung.Produkt, kvSoll, rücklaufverschraubung.RegelDifferenz);

            // For a component inside a parent part, KvIstWert is set equal to KvSollWert,
            // replacing the snapped value.
            if (rücklaufverschraubung.ParentBauteil != null)
            {
                rücklaufverschraubung.KvIstWert = rücklaufverschraubung.KvSollWert;
            }
        }

        /// <summary>
        /// Inside the curve's range, the target Kv is turned into a valve setting and back into
        /// that setting's Kv. Outside the range it is clamped. With min 0.2 and max 1.5, a target
        /// of 0.1 gives 0.2 and a target of 2.0 gives 1.5.
        /// </summary>
        private KvWert BestimmeEinstellbarenKvWert(IAufKvWertEinstellbaresVentil rücklaufverschraubungProdukt, KvWert kvWertSoll, double? regelDifferenz)
        {
            var kvMin = rücklaufverschraubungProdukt.GetKvWertKennlinie(regelDifferenz).MinimalerYWert;
            var kvMax = rücklaufverschraubungProdukt.GetKvWertKennlinie(regelDifferenz).MaximalerYWert;
            if (kvWertSoll >= kvMin && kvWertSoll <= kvMax)
            {
                var einstellung = rücklaufverschraubungProdukt.GetKvWertKennlinie(regelDifferenz).GetVentilEinstellung(kvWertSoll);
                return rücklaufverschraubungProdukt.GetKvWertKennlinie(regelDifferenz).GetYWert(einstellung);
            }

            if (kvWertSoll < kvMin)
            {
                return kvMin;
            }

            return rücklaufverschraubungProdukt.GetKvWertKennlinie(regelDifferenz).MaximalerYWert;
        }

        /// <summary>
        /// Adds up the loss at the section's flow for each Rücklaufverschraubung in Bauteile that
        /// has a KvIstWert. Components without a KvIstWert add nothing, and a section with none of
        /// them returns DruckVerlust.Zero.
        /// </summary>
        public DruckVerlust BerechneDruckVerlustInRücklaufverschraubungen(Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler)
        {
            var druckVerlust = DruckVerlust.Zero;
            var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
            foreach (var rücklaufverschraubung in teilstrecke.Bauteile.OfType<Rücklaufverschraubung>())
            {
                if (rücklaufverschraubung.KvIstWert.HasValue)
                {
                    druckVerlust += HydraulicCalculator.BerechneDruckverlust(rücklaufverschraubung.KvIstWert.Value, volumenstrom);
                }
            }
            return druckVerlust;
        }

        #region Debugger-Ausgaben

        private void WriteLineProductData(Rücklaufverschraubung rücklaufverschraubung, IAufKvWertEinstellbaresVentil rücklaufverschraubungProdukt)
        {
            var einstellungen = rücklaufverschraubungProdukt.GetKvWertKennlinie(rücklaufverschraubung.RegelDifferenz).Einstellungen.Reverse().ToArray();
            foreach (var einstellung in einstellungen)
            {
            }

            var werte = einstellungen.Select(einstellung => rücklaufverschraubungProdukt.GetKvWertKennlinie(rücklaufverschraubung.RegelDifferenz).GetYWert(einstellung));
            foreach (var wert in werte)
            {
            }
        }

        #endregion
    }
}
