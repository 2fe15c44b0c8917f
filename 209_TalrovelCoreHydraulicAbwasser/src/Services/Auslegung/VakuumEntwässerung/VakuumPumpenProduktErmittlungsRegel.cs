/*
 * Chooses a product for each vacuum pump served by the given vacuum flow paths, reporting exceeded
 * limits to the message collection. It then fills in the maximum hose length of the pump's
 * condensate collection tanks and the pump's collector network volume. DimensioniereVakuumPumpen
 * groups the paths by pump and, for each pump, runs product selection first. The tank step reads
 * vakuumPumpe.Produkt, so changing this order would give those tanks a stale or null product.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.VakuumEntwässerung
{
    public class VakuumPumpenProduktErmittlungsRegel
    {
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;

        public VakuumPumpenProduktErmittlungsRegel(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        public void DimensioniereVakuumPumpen(IEnumerable<IAbwasserFließweg> abwasserFließwege, IRohrfolgeErmittler rohrfolgeErmittler)
        {
            // The paths are materialised before grouping. Paths without a pump fall into a
            // null-key group, which the loop skips.
            var vakuumPumpenHÜGroup = abwasserFließwege.OfType<IVakuumFließweg>().ToArray().GroupBy(fw => fw.TryGetVakuumPumpe());
            foreach (var vakuumPumpenGroup in vakuumPumpenHÜGroup)
            {
                var vakuumPumpe = vakuumPumpenGroup.Key;
                if (vakuumPumpe is null)
                {
                    continue;
                }

                var pumpenFließwege = vakuumPumpenGroup.ToArray();

                var produktfolge = vakuumPumpe.TryGetProduktfolge(_productData.ProduktfolgeProvider);
                // The tank count and suction-side height difference must already be set on the
                // pump, because their Value is read here.
                DimensioniereVakuumPumpe(vakuumPumpe, vakuumPumpe.AnzahlAngeschlosseneSammeltanks.Value, vakuumPumpe.DeltaHSaugseiteUngünstigsterFließweg.Value, produktfolge);

                ErmittleEigenschaftenAllerSammeltanks(vakuumPumpe, pumpenFließwege);
                ErmittlePumpenEigenschaften(vakuumPumpe, pumpenFließwege);
            }
        }

        internal void DimensioniereVakuumPumpe(VakuumPumpe vakuumPumpe, int anzahlSammelTanks, Länge höheSaugseite, Produktfolgen.Contracts.Produktfolge produktfolge)
        {
            // Without a product sequence the pump's product is left as it is, but tank and volume
            // values are still computed afterwards.
            if (produktfolge == null)
            {
                return;
            }

            // A fixed sequence always uses its first product. Exceeding a limit only adds a
            // message and does not replace the product.
            if (produktfolge.IsFestgelegt)
            {
                var produkt = vakuumPumpe.GetProdukt<IVacuumPump>(_productData.TechnischeDatenRepository, produktfolge.Produkte.First());
                vakuumPumpe.SetProdukt(produkt);
                vakuumPumpe.AngewandteAuslegungsRegeln = "Vakuumpumpe wurde festgelegt";
                if (produkt.MaximaleAnzahlSammelTanks < anzahlSammelTanks)
                {
                    _messageCollection.Add(new InvalidBauteilException(vakuumPumpe, DitaTextFactory.AW_VakuumPumpeMaximaleAnzahlSammeltanks($"{produkt.MaximaleAnzahlSammelTanks}", $"{anzahlSammelTanks}")));
                }
                if (produkt.MaximaleHöheSaugseite < höheSaugseite)
                {
                    _messageCollection.Add(new InvalidBauteilException(vakuumPumpe, DitaTextFactory.AW_VakuumPumpeMaximaleLaengeSteigleitungen($"{produkt.MaximaleHöheSaugseite.InMeter:F2}", $"{höheSaugseite.InMeter:F2}")));
                }

                return;
            }

            // Every candidate in the sequence is loaded. One qualifies only if it meets both
            // limits, with equality allowed, and the first qualifying one in sequence order is
            // taken.
            var vacuumPumps = produktfolge.Produkte.Select(datanormLink => vakuumPumpe.GetProdukt<IVacuumPump>(_productData.TechnischeDatenRepository, datanormLink)).ToArray();
            var filteredVpums = vacuumPumps.Where(vp => (vp.MaximaleAnzahlSammelTanks >= anzahlSammelTanks) && (vp.MaximaleHöheSaugseite >= höheSaugseite)).ToArray();

            // When no candidate qualifies, null is passed here, and the tank step later sets null
            // maximum hose lengths.
            vakuumPumpe.SetProdukt(filteredVpums.FirstOrDefault());
            vakuumPumpe.AngewandteAuslegungsRegeln = "Nach Anzahl Sammeltanks und Höhenversprünge";

            if (filteredVpums.FirstOrDefault() == null)
            {
                // The largest limits over all candidates show which requirement none of them
                // reaches. For example, if candidates allow 4 and 6 tanks and 8 are connected, the
                // message reports 6 against 8.
                var maxAnzahlSammelTanks = vacuumPumps.Select(vp => vp.MaximaleAnzahlSammelTanks).Max();
                var maxHöheSaugseite = vacuumPumps.Select(vp => vp.MaximaleHöheSaugseite).Max();

                if (maxAnzahlSammelTanks < anzahlSammelTanks)
                {
                    _messageCollection.Add(new InvalidBauteilException(vakuumPumpe, DitaTextFactory.AW_VakuumPumpeMaximaleAnzahlSammeltanks($"{maxAnzahlSammelTanks}", $"{anzahlSammelTanks}")));
                }

                if (maxHöheSaugseite < höheSaugseite)
                {
                    _messageCollection.Add(new InvalidBauteilException(vakuumPumpe, DitaTextFactory.AW_VakuumPumpeMaximaleLaengeSteigleitungen(maxHöheSaugseite.GetGlobalDisplayStringInM(), höheSaugseite.GetGlobalDisplayStringInM())));
                }
            }
        }

        private void ErmittleEigenschaftenAllerSammeltanks(VakuumPumpe vakuumPumpe, IVakuumFließweg[] pumpenFließwege)
        {
            // Paths without a condensate tank are dropped. Grouping by tank means a tank shared by
            // several paths is processed only once.
            var sammeltankHÜGroup = pumpenFließwege.Where(fw => fw.TryGetKondensatSammeltank() != null).GroupBy(fw => fw.TryGetKondensatSammeltank());
            foreach (var sammeltankGroup in sammeltankHÜGroup)
            {

                ErmittleSammeltankEigenschaften(vakuumPumpe, sammeltankGroup.Key);
            }
        }

        private void ErmittleSammeltankEigenschaften(VakuumPumpe vakuumPumpe, KondensatSammeltank sammeltank)
        {
            sammeltank.MaximalZulässigeGesamtlängeEal = vakuumPumpe.Produkt != null
                ? sammeltank.TryGetMaximaleSchlauchlänge(vakuumPumpe.Produkt)
                : null;
        }

        private void ErmittlePumpenEigenschaften(VakuumPumpe vakuumPumpe, IVakuumFließweg[] pumpenFließwege)
        {
            vakuumPumpe.SammelleitungsNetzVolumen = ErmittleSammelleitungsNetzVolumen(pumpenFließwege);
        }

        /// <summary>
        /// Walks each path from its last section against the flow direction. It takes sections
        /// while they are wastewater sections without a vacuum valve and stops at the first one
        /// that fails. The Cast throws InvalidCastException if a section is not an
        /// AbwasserTeilstrecke. Distinct makes sections shared by several paths count only once.
        /// </summary>
        internal static Volumen ErmittleSammelleitungsNetzVolumen(IVakuumFließweg[] pumpenFließwege)
        {
            //distinct, because of HÜ structure
            var abwasserTeilstreckenADistinktRückwärtsBisSammeltank = pumpenFließwege.SelectMany(
                fw => fw.TeilstreckenInFließrichtung.Cast<AbwasserTeilstrecke>()
                .Reverse()
                .TakeWhile(ts => (ts.Merkmale.TeilstreckenTyp?.IsAbwasser() == true) && !ts.Bauteile.OfType<VakuumVentil>().Any()))
                .Distinct()
                .ToArray();

            // Non-horizontal sections contribute only the contents of their vacuum tanks, not
            // their own pipe contents.
            var entlüftungsMagazine = abwasserTeilstreckenADistinktRückwärtsBisSammeltank
                .Where(ts => ts.OrientierungsTyp != Talrovel.Core.Hydraulic.Teilstrecken.StreckenOrientierungsTyp.Horizontal)
                .SelectMany(ts => ts.Bauteile.OfType<VakuumTank>())
                .ToArray();

            // For example, horizontal sections of 3 l and 5 l plus a riser holding a 10 l tank
            // give 18 l.
            var result = abwasserTeilstreckenADistinktRückwärtsBisSammeltank
                .Where(ts => ts.OrientierungsTyp == Talrovel.Core.Hydraulic.Teilstrecken.StreckenOrientierungsTyp.Horizontal)
                .ToArray().Sum(ts => ts.Inhalt) +
          entlüftungsMagazine.Sum(mag => mag.Inhalt);

            return result;
        }
    }
}
