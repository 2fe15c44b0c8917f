/*
 * Assigns fitting products to inliner foot and head components, each of which sits on one
 * supply-side and one return-side section. The public entry makes two passes over the same
 * sections. The first pass pairs Vorlauf with Zirkulation, and the second pairs Verteilung with
 * Spüllauf. Each pass groups the components with their two sections, throws if a side is missing,
 * and then looks up a two-port fitting from the supply section's pipe and pipe sequence. A failed
 * lookup is reported to the message collection and clears the component's article instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.Hydraulic.Trinkwasser.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    public class InlinerBauteilAuslegungsRegel
    {
        private readonly IMessageCollection _messageCollection;
        private readonly IProductServices _productServices;

        public InlinerBauteilAuslegungsRegel(
            IMessageCollection messageCollection,
            IProductServices productServices)
        {
            _messageCollection = messageCollection;
            _productServices = productServices;
        }

        public void SetzeFormStückProdukte(
            IRohrfolgeErmittler rohrfolgeErmittler,
            IEnumerable<Teilstrecke> teilstrecken)
        {
            // The sections are materialized once because both passes enumerate them.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            SetzeFormStückProdukte(rohrfolgeErmittler, teilstreckenArray, Medium.Vorlauf, Medium.PWH_C);
            SetzeFormStückProdukte(rohrfolgeErmittler, teilstreckenArray, Medium.Verteilung, Medium.Spüllauf);
        }

        private void SetzeFormStückProdukte(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, Medium vorlaufMedium, Medium rücklaufMedium)
        {
            // Because && binds tighter than ||, return-medium sections are always kept, while
            // supply-medium sections are kept only when their drawing type is Trinkwasser.
            var inlinerTeilstrecken = teilstrecken
                .Where(ts => ts.Medium == rücklaufMedium || ts.Medium == vorlaufMedium && ts.Merkmale.TeilstreckenTypAusZeichnung?.IsTrinkwasser() == true)
                .ToArray();

            foreach (var kvp in GetInlinerBauteileMitTeilstrecken<InlinerFußBauteil>(inlinerTeilstrecken))
            {
                // Foot components are looked up with resistance code zy and head components with
                // zw, so the order of the two loops does not matter.
                BestimmeInlinerProdukt(rohrfolgeErmittler, kvp.Key, kvp.Value, EinzelwiderstandsKurzzeichen.zy);
            }

            foreach (var kvp in GetInlinerBauteileMitTeilstrecken<InlinerKopfBauteil>(inlinerTeilstrecken))
            {
                BestimmeInlinerProdukt(rohrfolgeErmittler, kvp.Key, kvp.Value, EinzelwiderstandsKurzzeichen.zw);
            }
        }

        private Dictionary<TInlinerBauteil, InlinerBauteilTeilstrecken> GetInlinerBauteileMitTeilstrecken<TInlinerBauteil>(IEnumerable<Teilstrecke> teilstrecken)
        {
            Dictionary<TInlinerBauteil, InlinerBauteilTeilstrecken> inlinerBauteileMitTeilstrecken = new Dictionary<TInlinerBauteil, InlinerBauteilTeilstrecken>();

            foreach (var teilstrecke in teilstrecken)
            {
                foreach (TInlinerBauteil bauteil in teilstrecke.Bauteile.OfType<TInlinerBauteil>())
                {
                    // A component that lies on both its supply and return section is found twice,
                    // and the second section is added to the existing entry.
                    if (inlinerBauteileMitTeilstrecken.ContainsKey(bauteil))
                    {
                        inlinerBauteileMitTeilstrecken[bauteil].AddTeilstrecke(teilstrecke);
                    }
                    else
                    {
                        inlinerBauteileMitTeilstrecken.Add(bauteil, new InlinerBauteilTeilstrecken(teilstrecke));
                    }
                }
            }

            foreach (var kvp in inlinerBauteileMitTeilstrecken)
            {
                // The check runs only after all sections are grouped, so a component missing
                // either side makes the whole pass throw before any product is set.
                if (kvp.Value.VorlaufTeilstrecke == null || kvp.Value.RücklaufTeilstrecke == null)
                {
                    var fußBauteil = kvp.Key as InlinerFußBauteil;
                    if (fußBauteil != null)
                    {
                        throw new InvalidBauteilExceptionWithoutDeleteQuickFix(
                            fußBauteil,
                            DitaTextFactory.InlinerKopfbauteilFehlt());
                    }
                    var kopfBauteil = kvp.Key as InlinerKopfBauteil;
                    if (kopfBauteil != null)
                    {
                        throw new InvalidBauteilExceptionWithoutDeleteQuickFix(
                            kopfBauteil,
                            DitaTextFactory.InlinerFussbauteilFehlt());
                    }
                }
            }

            return inlinerBauteileMitTeilstrecken;
        }

        /// <summary>
        /// The fitting is chosen from the supply section only: its pipe sequence, plus the outlet
        /// and inlet of its pipe in that order. The return section serves only to prove that the
        /// pair is complete.
        /// </summary>
        private void BestimmeInlinerProdukt(
            IRohrfolgeErmittler rohrfolgeErmittler,
            PipeNetwork.Model.Bauteile.RohrnetzBauteil inlinerBauteil,
            InlinerBauteilTeilstrecken inlinerBauteilTeilstrecken,
            EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen)
        {
            var rohrfolge = rohrfolgeErmittler.GetRohrfolge(inlinerBauteilTeilstrecken.VorlaufTeilstrecke).ToArray();
            var inlinerRohr = inlinerBauteilTeilstrecken.VorlaufTeilstrecke.Rohr;
            var ausgang = inlinerRohr.Ausgang;
            var eingang = inlinerRohr.Eingang;

            var formstück = _productServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>(ausgang, eingang, einzelwiderstandsKurzzeichen, rohrfolge);

            // If no fitting is found, an error is recorded, any old article is cleared and the
            // component is left without a product; the other components are still processed.
            if (formstück == null)
            {
                InvalidBauteilException error = new InvalidBauteilException(inlinerBauteil, DitaTextFactory.EsKonnteKeinInlinerFormstueckErmitteltWerden());
                _messageCollection.Add(error, Messages.Contracts.MessageLevel.Error);
                inlinerBauteil.ClearArtikel();
                return;
            }

            var zetaWert = formstück.TryGetZetaWert();
            // A missing zeta value is only reported, and the fitting is still assigned below.
            if (!zetaWert.HasValue)
            {
                InvalidBauteilException error = new InvalidBauteilException(inlinerBauteil, DitaTextFactory.ZetawertFuerDasInlinerFormstueckNichtVerfuegbar());
                _messageCollection.Add(error, Messages.Contracts.MessageLevel.Error);
            }

            inlinerBauteil.SetProdukt(formstück);
        }

        /// <summary>
        /// Foot and head components are cleared. Distinct is needed because the same component appears on
        /// both its supply and return section.
        /// </summary>
        public void ClearFormStückProdukte(IEnumerable<Teilstrecke> teilstrecken)
        {
            var inlinerBauteile = teilstrecken.SelectMany(ts => ts.Bauteile.OfType<InlinerFußBauteil>().Cast<PipeNetwork.Model.Bauteile.RohrnetzBauteil>().Concat(ts.Bauteile.OfType<InlinerKopfBauteil>())).Distinct().ToArray();
            foreach (var inlinerBauteil in inlinerBauteile)
            {
                inlinerBauteil.ClearArtikel();
            }
        }

        /// <summary>
        /// Holds at most one supply-side and one return-side section per inliner component.
        /// </summary>
        private class InlinerBauteilTeilstrecken
        {
            public InlinerBauteilTeilstrecken(Teilstrecke teilstrecke)
            {
                AddTeilstrecke(teilstrecke);
            }

            internal Teilstrecke VorlaufTeilstrecke { get; private set; }

            internal Teilstrecke RücklaufTeilstrecke { get; private set; }

            /// <summary>
            /// Vorlauf and Verteilung fill the supply slot, while Zirkulation and Spüllauf fill the
            /// return slot. A second section for an already filled slot, or any other medium,
            /// throws.
            /// </summary>
            internal void AddTeilstrecke(Teilstrecke teilstrecke)
            {
                switch (teilstrecke.Medium)
                {
                    case Medium.Vorlauf:
                    case Medium.Verteilung:
                        if (VorlaufTeilstrecke != null)
                            throw new InvalidOperationException("Interner Fehler");
                        VorlaufTeilstrecke = teilstrecke;
                        break;
                    case Medium.PWH_C:
                    case Medium.Spüllauf:
                        if (RücklaufTeilstrecke != null)
                            throw new InvalidOperationException("Interner Fehler");
                        RücklaufTeilstrecke = teilstrecke;
                        break;
                    default:
                        throw new InvalidOperationException("Interner Fehler");
                }
            }
        }
    }
}
