/*
 * Determines the reducer fittings (Reduzierstück) needed where one section (Teilstrecke) flows
 * straight into the next, and stores them on the sections. A pair of sections is handled only when
 * it is a plain one-to-one connection. If the incoming section ends with, or the outgoing section
 * starts with, a built-in part that carries its own adapter, the lookup is handed to
 * TeilstreckeAnBauteilAdapterErmittlungsRegel against that part's connection. Otherwise the
 * product adapter service is asked for adapters between the incoming pipe's outlet and the
 * outgoing pipe's inlet. Lookup failures and missing zeta values are added to the message
 * collection instead of being thrown, and every result gets an id built from a counter and both
 * section ids.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class TeilstreckenAdapterErmittlungsRegel
    {
        private readonly IProductServices _productServices;
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Handles the pairs where one side has a built-in part with its own adapter.
        /// </summary>
        private readonly TeilstreckeAnBauteilAdapterErmittlungsRegel _teilstreckeAnBauteilAdapterErmittlungsRegel;

        public TeilstreckenAdapterErmittlungsRegel(IProductServices productServices, IMessageCollection messageCollection, TeilstreckeAnBauteilAdapterErmittlungsRegel teilstreckeAnBauteilAdapterErmittlungsRegel)
        {
            _productServices = productServices;
            _messageCollection = messageCollection;
            _teilstreckeAnBauteilAdapterErmittlungsRegel = teilstreckeAnBauteilAdapterErmittlungsRegel;
        }

        /// <summary>
        /// These three flags default to true and are passed unchanged as the permission arguments
        /// to every adapter lookup in this class; a subclass can override them to narrow which
        /// adapter combinations may be returned.
        /// </summary>
        protected virtual bool ErlaubeDnErweiterung => true;

        protected virtual bool ErlaubeNippNipp => true;

        protected virtual bool ErlaubeMuffMuff => true;


        /// <summary>
        /// Overwrites each section's reducers with a freshly computed array, so sections without
        /// exactly one outgoing section end up with an empty array rather than keeping older
        /// reducers.
        /// </summary>
        public void SetzeTeilstreckenReduzierStücke(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                var adapters = ErmittleReduzierStücke(rohrfolgeErmittler, teilstrecke).ToArray();

                teilstrecke.SetzeTeilstreckenReduzierStücke(adapters);
            }
        }

        /// <summary>
        /// The optional pipe replaces the section's own Rohr as the incoming pipe. A section with
        /// no outgoing section, or with several (for example a branch into two sections), gets an
        /// empty result from this method.
        /// </summary>
        public virtual IEnumerable<Reduzierstück> ErmittleReduzierStücke(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke teilstrecke, IRohr teilstreckenrohr = null)
        {
            var teilstreckenReduzierStücke = Enumerable.Empty<Reduzierstück>();

            var abgehendeTeilstrecken = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray();

            if (abgehendeTeilstrecken.Length == 1)
            {
                // The length check above guarantees exactly one element, so Single cannot throw
                // here.
                var abgehendeTeilstrecke = abgehendeTeilstrecken.Single();

                teilstreckenReduzierStücke = ErmittleReduzierStückeInFließrichtung(rohrfolgeErmittler, teilstrecke, teilstreckenrohr ?? teilstrecke.Rohr, abgehendeTeilstrecke, abgehendeTeilstrecke.Rohr);
            }

            return teilstreckenReduzierStücke;
        }

        /// <summary>
        /// Ids are assigned after the helper has returned, so the numbering starts again at 1 for
        /// each pair of sections.
        /// </summary>
        public virtual IEnumerable<Reduzierstück> ErmittleReduzierStückeInFließrichtung(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke eingehendeTeilstrecke, IRohr eingehendesRohr, Teilstrecke abgehendeTeilstrecke, IRohr abgehendesRohr)
        {
            var teilstreckenReduzierStücke = ErmittleReduzierStückeInFließrichtungHelper(rohrfolgeErmittler, eingehendeTeilstrecke, eingehendesRohr, abgehendeTeilstrecke, abgehendesRohr);

            SetzeEindeutigeId(teilstreckenReduzierStücke, eingehendeTeilstrecke, abgehendeTeilstrecke);

            return teilstreckenReduzierStücke;
        }

        private Reduzierstück[] ErmittleReduzierStückeInFließrichtungHelper(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke eingehendeTeilstrecke, IRohr eingehendesRohr, Teilstrecke abgehendeTeilstrecke, IRohr abgehendesRohr)
        {
            // The connection must be one-to-one in both directions: the incoming section needs
            // exactly one outgoing section and the outgoing section exactly one incoming section,
            // so merges and splits get no reducers.
            if (eingehendeTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Count() != 1 || abgehendeTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count() != 1)
            {
                return new Reduzierstück[0];
            }

            // Because && binds tighter than ||, this reads as (medium is in the matrix and marked
            // true) or the section is pressurised; a medium missing from the matrix counts as
            // false unless the section is pressurised.
            var kraftschlüssigEingehend = AdapterParametersService.MediumToKraftschlüssigeVerbindungsMatrix.TryGetValue(eingehendeTeilstrecke.Medium, out var eingehendKraftschlüssig) && eingehendKraftschlüssig || eingehendeTeilstrecke.IstDruckbehaftet;
            var kraftschlüssigAusgehend = AdapterParametersService.MediumToKraftschlüssigeVerbindungsMatrix.TryGetValue(abgehendeTeilstrecke.Medium, out var abgehendKraftschlüssig) && abgehendKraftschlüssig || abgehendeTeilstrecke.IstDruckbehaftet;

            // A force-locked connection is requested only when both sides need it; if only one
            // side does, false is passed on.
            var kraftschlüssigeVerbindung = kraftschlüssigEingehend && kraftschlüssigAusgehend;

            // SingleOrDefault throws InvalidOperationException if the incoming section holds more
            // than one such part.
            var einbauteilMitAdapterBeimAnfang = eingehendeTeilstrecke.Einbauteile.OfType<ITeilstreckenBeendendesEinbauteilMitAdapter>().SingleOrDefault();

            // This branch is checked first, so when both sections carry adapter parts only the
            // incoming section's part is used. Adapters are sought between the outgoing pipe's
            // inlet and the part's connection.
            if (einbauteilMitAdapterBeimAnfang != null)
            {
                return
                    _teilstreckeAnBauteilAdapterErmittlungsRegel
                        .ErmittleReduzierstücke(
                            rohrfolgeErmittler,
                            abgehendeTeilstrecke,
                            abgehendesRohr.Eingang,
                            abgehendesRohr.ToString(),
                            einbauteilMitAdapterBeimAnfang.TeilstreckenVerbindungsAnschluss,
                            eingehendeTeilstrecke,
                            abgehendeTeilstrecke,
                            ErlaubeNippNipp,
                            ErlaubeMuffMuff,
                            ErlaubeDnErweiterung,
                            kraftschlüssigeVerbindung)
                        .ToArray();
            }

            // Mirrors the branch above for a part that starts the outgoing section, matching it
            // against the incoming pipe's outlet instead.
            var einbauteilMitAdapterAmEnde = abgehendeTeilstrecke.Einbauteile.OfType<ITeilstreckenStartendesEinbauteilMitAdapter>().SingleOrDefault();

            if (einbauteilMitAdapterAmEnde != null)
            {
                return
                    _teilstreckeAnBauteilAdapterErmittlungsRegel
                        .ErmittleReduzierstücke(
                            rohrfolgeErmittler,
                            eingehendeTeilstrecke,
                            eingehendesRohr.Ausgang,
                            eingehendesRohr.ToString(),
                            einbauteilMitAdapterAmEnde.TeilstreckenVerbindungsAnschluss,
                            eingehendeTeilstrecke,
                            abgehendeTeilstrecke,
                            ErlaubeNippNipp,
                            ErlaubeMuffMuff,
                            ErlaubeDnErweiterung,
                            kraftschlüssigeVerbindung)
                        .ToArray();
            }

            // A set of the incoming section's components makes the shared-component test below a
            // lookup per component.
            var eingangsBauteile = new HashSet<IRohrnetzBauteil>(eingehendeTeilstrecke.Bauteile);

            // No reducers when both sides are the same pipe instance (interface operands compare
            // by reference) or when the two sections share any component.
            if (eingehendesRohr == abgehendesRohr || abgehendeTeilstrecke.Bauteile.Any(b => eingangsBauteile.Contains(b)))
            {
                return new Reduzierstück[0];
            }

            return ErzeugeReduzierstückeFürRohrMitRohr(rohrfolgeErmittler, eingehendeTeilstrecke, eingehendesRohr, abgehendeTeilstrecke, abgehendesRohr, kraftschlüssigeVerbindung)
                    .ToArray();
        }

        private IEnumerable<Reduzierstück> ErzeugeReduzierstückeFürRohrMitRohr(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke eingehendeTeilstrecke, IRohr eingehendesRohr, Teilstrecke abgehendeTeilstrecke, IRohr abgehendesRohr, bool kraftschlüssig)
        {
            // Both pipe sequences are merged with Union, which drops duplicates, and the result is
            // handed to the adapter service.
            var eingehendeRohrFolge = rohrfolgeErmittler.GetRohrfolge(eingehendeTeilstrecke);
            var abgehendeRohrFolge = rohrfolgeErmittler.GetRohrfolge(abgehendeTeilstrecke);

            var kombinierteRohrfolge = eingehendeRohrFolge.Union(abgehendeRohrFolge);

            var adapterKombination =
                _productServices.AdapterErmittlungsService.GetAdapters(eingehendesRohr.Ausgang, abgehendesRohr.Eingang,
                                                     kombinierteRohrfolge,
                                                     kraftschlüssig,
                                                     ErlaubeNippNipp,
                                                     ErlaubeMuffMuff,
                                                     ErlaubeDnErweiterung);

            // On failure an error is recorded and one reducer with a null adapter is returned, so
            // the caller still receives an entry and the run continues.
            if (adapterKombination.Exception != null)
            {
                var exception = new InvalidTeilstreckenException(
                    eingehendeTeilstrecke,
                    DitaTextFactory.KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(eingehendesRohr.ToString(), abgehendesRohr.ToString()),
                    adapterKombination.Exception);

                _messageCollection.Add(exception, MessageLevel.Error);

                // The cast throws InvalidCastException for any built-in part that is not a
                // RohrnetzBauteil; parts whose main component is generated are left out.
                return new[] { new Reduzierstück(eingehendeTeilstrecke.Einbauteile.Where(b => !((RohrnetzBauteil)b).HauptBauteil.IstGeneriertesBauteil), null) };
            }

            var teilstreckenReduzierStücke = ErzeugeZetaWertBauteileAusAdaptern(eingehendeTeilstrecke, eingehendesRohr, abgehendeTeilstrecke, abgehendesRohr, adapterKombination.Adapters);

            // For sections flowing from end to start, each reducer is marked so that its second
            // connection is the one nearer the section's start node.
            if (eingehendeTeilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                foreach (var teilstreckenReduzierStück in teilstreckenReduzierStücke)
                {
                    teilstreckenReduzierStück.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten = true;
                }
            }

            return teilstreckenReduzierStücke;
        }

        /// <summary>
        /// Builds one reducer per adapter and keeps the order in which the adapter service returned
        /// them.
        /// </summary>
        private Reduzierstück[] ErzeugeZetaWertBauteileAusAdaptern(Teilstrecke eingehendeTeilstrecke, IRohr eingehendesRohr, Teilstrecke abgehendeTeilstrecke, IRohr abgehendesRohr, IEnumerable<GerichteterAdapter> adapters)
        {
            return
                adapters
                    .Select(adapter => new
                    {
                        adapter,
                        reduzierstück = CreateReduzierstück(eingehendeTeilstrecke, eingehendesRohr, abgehendeTeilstrecke, abgehendesRohr, adapter)
                    })
                    .Where(a => a.reduzierstück != null)
                    .Select(a => a.reduzierstück)
                    .ToArray();
        }

        /// <summary>
        /// The zeta value is read through a cast to IFormstückMit2Anschlüssen, which throws if the
        /// adapter is not of that type. A null zeta value still produces a reducer, but an error is
        /// recorded for it.
        /// </summary>
        private Reduzierstück CreateReduzierstück(Teilstrecke eingehendeTeilstrecke, IRohr eingehendesRohr,
                                                  Teilstrecke abgehendeTeilstrecke, IRohr abgehendesRohr, GerichteterAdapter adapter)
        {
            var zetaWert = ((IFormstückMit2Anschlüssen)adapter.Adapter).TryGetZetaWert();

            var reduzierstück = new Reduzierstück(eingehendeTeilstrecke.Einbauteile.Where(b => !((RohrnetzBauteil)b).HauptBauteil.IstGeneriertesBauteil), adapter, zetaWert);

            if (zetaWert == null)
            {
                var exception = new InvalidTeilstreckenException(
                    eingehendeTeilstrecke,
                    DitaTextFactory.ZetawertKannNichtErmitteltWerden(adapter.Adapter.Beschreibung, eingehendesRohr.ToString(),
                                                                    abgehendesRohr.ToString()));

                _messageCollection.Add(exception, MessageLevel.Error);
            }

            return reduzierstück;
        }


        /// <summary>
        /// Ids are 1-based in enumeration order; for example, the second reducer between sections
        /// with ids 7 and 8 becomes "rdts2-7-8". The ids are written onto the objects themselves,
        /// so callers see them in the array they already hold.
        /// </summary>
        private void SetzeEindeutigeId(IEnumerable<Reduzierstück> teilstreckenReduzierStücke, Teilstrecke eingehendeTeilstrecke, Teilstrecke abgehendeTeilstrecke)
        {
            var id = 0;

            foreach (var reduzierstück in teilstreckenReduzierStücke)
            {
                id++;
                reduzierstück.ObjectId = "rdts" + id + "-" + eingehendeTeilstrecke.TeilstreckenId + "-" + abgehendeTeilstrecke.TeilstreckenId;
            }
        }

        /// <summary>
        /// Resets the reducers of each given section to an empty array.
        /// </summary>
        public static void ClearTeilstreckenReduzierStücke(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                teilstrecke.SetzeTeilstreckenReduzierStücke(new Reduzierstück[0]);
            }
        }
    }
}
