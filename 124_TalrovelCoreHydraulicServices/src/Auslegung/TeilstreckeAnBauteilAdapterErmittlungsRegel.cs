/*
 * Works out the adapter fittings (Reduzierstück) needed between a pipe and one external connection
 * of a component. It joins the pipe sequences of the incoming and outgoing sections and passes
 * them to the product service's adapter search. If that search fails, an error is recorded and a
 * single placeholder entry with no adapter is returned. Otherwise each directed adapter becomes a
 * Reduzierstück carrying its zeta value, the order is flipped when the incoming section is not the
 * pipe's own, and every entry is flagged when flow runs from end to start. Problems go into the
 * message collection rather than being thrown, except for a non-external connection.
 */
namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Common.UiServices.Messages;
    using Contracts.RohrFolgen;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Services.Exceptions;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
    using Talrovel.Core.Products;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;

    public class TeilstreckeAnBauteilAdapterErmittlungsRegel
    {
        private readonly IProductServices _productServices;
        private readonly IMessageCollection _messageCollection;

        public TeilstreckeAnBauteilAdapterErmittlungsRegel(IProductServices productServices, IMessageCollection messageCollection)
        {
            this._productServices = productServices;
            this._messageCollection = messageCollection;
        }

        public IEnumerable<Reduzierstück> ErmittleReduzierstücke(
            IRohrfolgeErmittler rohrfolgeErmittler,
            Teilstrecke teilstreckeVonRohr,
            IGeometrieAnschlussDaten rohrDaten,
            string rohrDisplayName,
            Anschluss anschluss,
            Teilstrecke eingehendeTeilstrecke,
            Teilstrecke abgehendeTeilstrecke,
            bool erlaubeNippNipp,
            bool erlaubeMuffMuff,
            bool erlaubeDnErweiterung,
            bool kraftschlüssig)
        {
            // Precondition: only external connections may be passed; any other connection throws
            // before the adapter search runs.
            if (false == anschluss.IstExternerAnschluss)
            {
                throw new InvalidOperationException($"Anschluss '{anschluss}' von Bauteil '{anschluss.Bauteil}' muss ein externer Anschluss sein.");
            }

            // Without geometry data no adapter search is possible, so nothing is returned and no
            // message is recorded.
            if (anschluss.GeometrieDaten == null)
            {
                return Enumerable.Empty<Reduzierstück>();
            }

            // Distinct removes pipe types that both sections share, and ToArray evaluates both
            // sequences once before the search.
            var rohrfolge = rohrfolgeErmittler.GetRohrfolge(eingehendeTeilstrecke).Concat(rohrfolgeErmittler.GetRohrfolge(abgehendeTeilstrecke)).Distinct().ToArray();
            AdapterKombination adapterKombination = _productServices.AdapterErmittlungsService.GetAdapters(
                rohrDaten,
                anschluss.GeometrieDaten,
                rohrfolge,
                kraftschlüssig,
                erlaubeNippNipp,
                erlaubeMuffMuff,
                erlaubeDnErweiterung);

            var rohrnetzBauteil = anschluss.Bauteil;

            // A failed search is not rethrown; its exception is wrapped in the error message as
            // the inner cause.
            if (adapterKombination.Exception != null)
            {
                var ex = new InvalidBauteilExceptionWithoutDeleteQuickFix(
                    rohrnetzBauteil,
                    DitaTextFactory.EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(
                        rohrnetzBauteil.HauptBauteil.DisplayName,
                        anschluss.GeometrieDaten.ToString(),
                        $"das Rohr {rohrDisplayName}"), 
                    adapterKombination.Exception);
                _messageCollection.Add(ex, MessageLevel.Error);

                // The placeholder still ties the component to the section, so the caller gets one
                // entry with a null adapter instead of an empty result. The cast fixes which
                // constructor overload receives the null.
                return new[] { new Reduzierstück(new[] { rohrnetzBauteil }, (GerichteterAdapter)null) };
            }
            
            // ToList materialises the result, so the in-place List.Reverse and the flag loop below
            // both act on the same objects that are returned.
            var reduzierstückAnRohr = ErzeugeZetaWertBauteileAusAdaptern(rohrnetzBauteil, adapterKombination.Adapters).ToList();
            if (eingehendeTeilstrecke != teilstreckeVonRohr)
            {
                // Wenn Teilstrecke anders rum angebunden wird, muss auch die Reihenfolge der Adapter umgedreht
                // werden.
                reduzierstückAnRohr.Reverse();
            }

            // Wenn Teilstrecke Anschluss1-seitig von Rohr aus betrachtet ausgeht, dann liegt sie stromabwärts in
            // der Auslegung ist also von Anschluss2 nach Anschluss1 hin zu durchfließen. Der Adapter erhält in
            // diesem Fall die Eigenschaft IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten.
            if (eingehendeTeilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                // The flag is set on every entry for this direction and left at its default
                // otherwise.
                foreach (var adapter in reduzierstückAnRohr)
                {
                    adapter.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten = true;
                }
            }
            
            return reduzierstückAnRohr;
        }

        private IEnumerable<Reduzierstück> ErzeugeZetaWertBauteileAusAdaptern(IRohrnetzBauteil bauteil, IEnumerable<GerichteterAdapter> adapters)
        {
            // Pairs each adapter with the Reduzierstück built for it and keeps only non-null
            // results. ToArray makes CreateReduzierstück, and any message it adds, run once per
            // adapter.
            return adapters.Select(adapter => new
            {
                adapter,
                reduzierstück = CreateReduzierstück(bauteil, adapter)
            })
            .Where(a => a.reduzierstück != null)
            .Select(a => a.reduzierstück)
            .ToArray();
        }

        private Reduzierstück CreateReduzierstück(IRohrnetzBauteil bauteil, GerichteterAdapter gerichteterAdapter)
        {
            // The zeta value is nullable; it is null when the adapter cannot provide one.
            var zetaWert = gerichteterAdapter.Adapter.TryGetZetaWert();
            var reduzierstück = new Reduzierstück(new[] { bauteil }, gerichteterAdapter, zetaWert);

            // A missing zeta value still yields a Reduzierstück with a null value, so the
            // calculation continues while an error is recorded.
            if (false == zetaWert.HasValue)
            {
                var ex = new InvalidBauteilException(
                    bauteil,
                    DitaTextFactory.ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(
                        gerichteterAdapter.Adapter.Beschreibung,
                        bauteil.ToString()),
                    null);
                _messageCollection.Add(ex, MessageLevel.Error);
            }

            return reduzierstück;
        }
    }
}
