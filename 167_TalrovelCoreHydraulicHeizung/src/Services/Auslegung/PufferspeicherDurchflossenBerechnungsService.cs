/*
 * Picks a buffer storage product for every flow-through buffer among the given parts and derives
 * its minimum volume, bridging time and charge times. Execute hands each buffer to the private
 * calculation. That calculation finds the sections holding the buffer's two supply adapters and
 * sizes the minimum volume from the second adapter's design flow. It then ranks the candidate
 * products of the buffer's product sequence by excess volume and writes the chosen product and
 * times back onto the buffer. Missing flow or no fitting product is reported as a warning in the
 * shared message collection.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.UiServices.Messages;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class PufferspeicherDurchflossenBerechnungsService
    {
        #region Members

        private readonly IProductData _productData;
        private readonly IBauteilAdapterErmittlungsRegel _bauteilAdapterErmittlungsRegel;
        private readonly IMessageCollection _messageCollection;

        #endregion

        #region Constructors
        public PufferspeicherDurchflossenBerechnungsService(IProductData productData, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel, IMessageCollection messageCollection)
        {
            _productData = productData;
            _bauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
            _messageCollection = messageCollection;
        }



        #endregion

        public void Execute(IEnumerable<Teilstrecke> teilstrecken, IEnumerable<IRohrnetzBauteil> bauteile)
        {
            foreach (var b in bauteile.OfType<IPufferspeicherDurchflossen>())
            {
                BerechnePufferspeicherDurchflossen(b, teilstrecken);
            }
        }

        #region Private methods

        /// <summary>
        /// Scores a candidate by its excess volume in litres over the minimum. A candidate smaller
        /// than the minimum gets the sentinel NotPossible, so ordering by cost puts it behind every
        /// fitting one.
        /// </summary>
        private class ProduktMitKosten
        {
            #region Constants

            internal const Double NotPossible = 1e9;
            #endregion

            #region Constructors

            public ProduktMitKosten(IProdukt produkt, Volumen mindestVolumen, Volumen volumen)
            {
                Produkt = produkt;
                Volumen = volumen;
                Kosten = volumen.InLtr - mindestVolumen.InLtr;
                if (volumen < mindestVolumen)
                {
                    Kosten = NotPossible;
                }
            }
            #endregion

            #region Properties

            public IProdukt Produkt { get; }

            public Double Kosten { get; }

            public Volumen Volumen { get; }
            
            #endregion
        }



        private void BerechnePufferspeicherDurchflossen(IPufferspeicherDurchflossen pufferspeicherDurchflossen, IEnumerable<Teilstrecke> teilstrecken)
        {
            // Materialises the sections once, so the two scans below do not enumerate the source
            // again.
            teilstrecken = teilstrecken.ToArray();
          
            // Each adapter is expected in at most one section; SingleOrDefault throws if two
            // sections contain it.
            Teilstrecke teilstreckeZuV1Adapter = teilstrecken.SingleOrDefault(ts => ts.Einbauteile.Contains(pufferspeicherDurchflossen.Vorlauf1));
            Teilstrecke teilstreckeZuV2Adapter = teilstrecken.SingleOrDefault(ts => ts.Einbauteile.Contains(pufferspeicherDurchflossen.Vorlauf2));

            if ((teilstreckeZuV1Adapter.AuslegungsFall.GetHeizungsDaten().Volumenstrom == Volumenstrom.Zero) ||
                (teilstreckeZuV2Adapter.AuslegungsFall.GetHeizungsDaten().Volumenstrom == Volumenstrom.Zero))
            {
                // Zero flow through either adapter leaves the buffer untouched apart from this
                // warning.
                _messageCollection.Add(new InvalidBauteilException(pufferspeicherDurchflossen, DitaTextFactory.HZ_PufferspeicherOhneMassenstrom()), MessageLevel.Warning);
                return;
            }

            // Bridging time defaults to 120 minutes. Example: 120 min at 600 L/h on the second
            // adapter gives 120/60 × 600 = 1200 L. VolumenMin stays set even if no product is
            // chosen later.
            pufferspeicherDurchflossen.VolumenMin = Volumen.FromLtr(pufferspeicherDurchflossen.ÜberbrückungsZeit.GetValueOrDefault(120)/60 * teilstreckeZuV2Adapter.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value.InLtrProH);
            Produktfolge produktfolge = pufferspeicherDurchflossen.TryGetProduktfolge(_productData.ProduktfolgeProvider);
            if (produktfolge == null)
                return;
            var produkte = pufferspeicherDurchflossen.GetProdukte<IProdukt>(_productData.TechnischeDatenRepository, produktfolge);
            if (produkte == null)
                return;

            // Example with a minimum of 1200 L and candidates of 1000, 1500 and 2000 L: costs are
            // 1e9, 300 and 800, so the 1500 L product is picked. An empty candidate list yields
            // null, and nothing further is set.
            var produktMitKosten = produkte.Select(pufferSpeicher =>
            {
                var speicher = pufferSpeicher as IProduktMitInhalt;
                if (speicher != null)
                {
                    Volumen vol = speicher.GetInhalt(Medium.Wasser);
                    return new ProduktMitKosten(pufferSpeicher, pufferspeicherDurchflossen.VolumenMin.Value, vol);
                }
                // Every candidate must report a water content; any other product type aborts the
                // whole calculation.
                throw new Exception(string.Format("Interner Fehler: '{0}': Es wird ein Produkt vom Typ '{1}' erwartet.",
                    typeof(PufferspeicherDurchflossenBerechnungsService).FullName,
                    typeof(IProduktMitInhalt).FullName));
            }).OrderBy(p => p.Kosten).FirstOrDefault();


            if (produktMitKosten != null)
            {
                // If even the best candidate carries the sentinel, every product is too small and
                // only the warning below is issued.
                if (produktMitKosten.Kosten < ProduktMitKosten.NotPossible)
                {
                    pufferspeicherDurchflossen.SetProdukt(produktMitKosten.Produkt);
                    // Actual bridging time, rounded up: 1500 L at 600 L/h is 2.5 h, so 150 min.
                    pufferspeicherDurchflossen.ÜberbrückungsZeitIstInMin = Math.Ceiling((produktMitKosten.Volumen/teilstreckeZuV2Adapter.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value).TotalMinutes);

                    // Flow left for charging at peak is the first adapter's flow minus the
                    // second's. Example: 900 − 600 = 300 L/h gives 1500/300 = 5 h, stored
                    // truncated as 300 min.
                    var limitierterVolumenstrom = teilstreckeZuV1Adapter.AuslegungsFall.GetHeizungsDaten().Volumenstrom -
                                                  teilstreckeZuV2Adapter.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
                    if (limitierterVolumenstrom != null && limitierterVolumenstrom > Volumenstrom.Zero)
                    {
                        pufferspeicherDurchflossen.LadezeitBeiSpitzeInMin = (Int32)(produktMitKosten.Volumen / limitierterVolumenstrom).Value.TotalMinutes;
                    }
                    else
                    {
                        // Without surplus flow the buffer never charges at peak.
                        pufferspeicherDurchflossen.LadezeitBeiSpitzeInMin = Double.PositiveInfinity;
                    }
                    // Charge time without load uses the full first-adapter flow and is not
                    // rounded: 1500 L at 900 L/h gives 100 min.
                    pufferspeicherDurchflossen.LadezeitOhneLastInMin = (produktMitKosten.Volumen / teilstreckeZuV1Adapter.AuslegungsFall.GetHeizungsDaten().Volumenstrom).Value.TotalMinutes;
                }
                else
                {
                    _messageCollection.Add(new InvalidBauteilException(pufferspeicherDurchflossen, DitaTextFactory.HZ_KeinPufferspeicherVerfügbar(pufferspeicherDurchflossen.VolumenMin.Value.GetGlobalDisplayStringInLtr())), MessageLevel.Warning);
                }
            }
        }

        #endregion
    }
}
