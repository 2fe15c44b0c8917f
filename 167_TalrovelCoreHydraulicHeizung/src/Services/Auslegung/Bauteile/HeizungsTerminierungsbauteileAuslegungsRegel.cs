/*
 * Assigns products to the end components of every terminal flow path in a heating design result.
 * The public entry point walks each distribution system, calls a per-system initialization hook
 * and then visits every circulation plant. Each end component not yet handled has its product
 * sequence resolved, a product chosen and the product set. Safety valves are handed to the
 * safety-valve rule together with the producer's heat output, while other components get the first
 * product. Protected virtual members let subclasses change filtering, product lookup, choice and
 * assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Bauteile
{
    public class HeizungsTerminierungsBauteileAuslegungsRegel
    {
        protected readonly IProductData ProductData;

        private readonly HeizungsSicherheitsVentilAuslegungsRegel _heizungsSicherheitsVentilAuslegungsRegel;

        protected readonly IMessageCollection MessageCollection;

        /// <summary>
        /// End components already handled in the current run, so a component reached by several
        /// flow paths or plants is dimensioned only once.
        /// </summary>
        private HashSet<IRohrnetzBauteil> _ermittelteBauteilProdukte;

        public HeizungsTerminierungsBauteileAuslegungsRegel (IProductData productData, HeizungsSicherheitsVentilAuslegungsRegel heizungsSicherheitsVentilAuslegungsRegel, IMessageCollection messageCollection)
        {
            this.ProductData = productData;
            _heizungsSicherheitsVentilAuslegungsRegel = heizungsSicherheitsVentilAuslegungsRegel;
            this.MessageCollection = messageCollection;
        }

        public void ErmittleProdukte (IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            // Recreated on every run so that components handled earlier are processed again; the
            // private overload relies on it existing.
            _ermittelteBauteilProdukte = new HashSet<IRohrnetzBauteil>();

            foreach (var verteilsystem in auslegungsErgebnis.ThermischeVerteilsysteme)
            {
                InitProduktErmittlung(verteilsystem);

                foreach (var zirkulationsAnlage in verteilsystem.ZirkulationsAnlagen)
                {
                    ErmittleProdukte(zirkulationsAnlage);
                }
            }
        }

        /// <summary>
        /// Hook called once per distribution system before its plants are visited; it does nothing
        /// by default.
        /// </summary>
        protected virtual void InitProduktErmittlung (IThermischesVerteilsystem verteilsystem)
        {
        }

        private void ErmittleProdukte (IThermischeZirkulationsAnlage zirkulationsAnlage)
        {
            foreach (var heizungsFließweg in zirkulationsAnlage.EndständigeFließwege)
            {
                // End components that do not carry a product are skipped.
                var bauteil = heizungsFließweg.GetEndbauteil() as IBauteilMitProdukt;
                if (bauteil != null && IstZuDimensionierendesBauteil(bauteil) && !_ermittelteBauteilProdukte.Contains((IRohrnetzBauteil)bauteil))
                {
                    _ermittelteBauteilProdukte.Add((IRohrnetzBauteil)bauteil);

                    var produktfolge = bauteil.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
                    // Stays null when the component has no product sequence; the choice step then
                    // returns null, and null is set as the product.
                    IProdukt[] produkte = null;

                    if (produktfolge != null)
                    {
                        produkte = GetProdukte((IBauteilMitDatanormLink)bauteil, produktfolge).ToArray();

                        // A sequence that yields no products aborts the whole run with an
                        // exception rather than adding a message.
                        if (!produkte.Any ())
                        {
                            throw new NoProduktFoundException(DitaTextFactory.ProduktFolgeVonBauteilEnthältKeineProdukte(((IRohrnetzBauteil)bauteil).DisplayName), (IRohrnetzBauteil)bauteil);
                        }
                    }

                    var produkt = TryWähleAmBestenPassendesProdukt(bauteil, produkte, zirkulationsAnlage);
                    SetProdukt(bauteil, produkt);
                }
            }
        }

        protected virtual void SetProdukt (IBauteilMitProdukt bauteilMitProdukt, IProdukt produkt)
        {
            bauteilMitProdukt.SetProdukt(produkt);
        }

        protected virtual IEnumerable <IProdukt> GetProdukte (IBauteilMitDatanormLink bauteil, Produktfolge produktfolge)
        {
            return ((IRohrnetzBauteil)bauteil).GetProdukte<IArmatur>(ProductData.TechnischeDatenRepository, produktfolge);
        }

        /// <summary>
        /// Membrane expansion vessels are excluded by default, so no product is assigned to them
        /// here.
        /// </summary>
        protected virtual Boolean IstZuDimensionierendesBauteil (IBauteilMitProdukt rohrnetzBauteil)
        {
            return !(rohrnetzBauteil is HeizungsMembranAusdehnungsGefäß);
        }

        protected virtual IProdukt TryWähleAmBestenPassendesProdukt (IBauteilMitProdukt bauteilMitProdukt, IEnumerable<IProdukt> verfügbareProdukte, IThermischeZirkulationsAnlage zirkulationsAnlage)
        {
            if (verfügbareProdukte == null)
            {
                return null;
            }

            HeizungsSicherheitsVentil sicherheitsVentil = bauteilMitProdukt as HeizungsSicherheitsVentil;
            if (sicherheitsVentil != null)
            {
                var erzeuger = (IThermischerErzeuger)zirkulationsAnlage.ThermischerErzeuger;
                // The producer's output is used when set, otherwise the computed output of a
                // producer with circulation. A cast throws InvalidCastException if the producer
                // lacks the interface it needs.
                var heizLeistung = erzeuger.AbgabeLeistung ?? ((IThermischerErzeugerMitZirkulation)erzeuger).BerechneteLeistung;
                // Only offered products that are safety valves are passed on, and a null result
                // from that rule is set as the product.
                return _heizungsSicherheitsVentilAuslegungsRegel.WähleAmBestenPassendesSicherheitsVentil(
                    sicherheitsVentil,
                    verfügbareProdukte.OfType<IHeizungsSicherheitsVentil>().ToArray(),
                    heizLeistung.Value);
            }

            // Other components take the first product in sequence order; an empty sequence never
            // gets here because it has already thrown.
            return verfügbareProdukte.First();
        }
    }
}
