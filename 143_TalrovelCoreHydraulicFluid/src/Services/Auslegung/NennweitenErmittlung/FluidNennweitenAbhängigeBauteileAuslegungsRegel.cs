/*
 * Sizes the trade-specific components of a pipe segment to the segment's nominal width for fluid
 * networks. The base rule calls BestimmeGewerksAbhängigeBauteile with the segment and the pipe
 * product series. That step sets zeta values on width-dependent parts, runs an empty hook for
 * subclasses, picks products for standard fittings and picks the concrete coupling product.
 * Subclasses must supply the design flow rate. They may also override the hook and the fitting
 * lookup. Missing products or zeta values are added to the message collection as warnings rather
 * than thrown, so sizing continues with the next component.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Fluid.Services.Auslegung.NennweitenErmittlung
{
    public abstract class FluidNennweitenAbhängigeBauteileAuslegungsRegel
        : NennweitenAbhängigeBauteileAuslegungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// Called once for each width-dependent component, so an implementation should return the
        /// same value for the same segment.
        /// </summary>
        protected abstract Volumenstrom GetAuslegungsVolumenstrom(Teilstrecke teilstrecke);

        protected FluidNennweitenAbhängigeBauteileAuslegungsRegel(IProductServices productServices,
            IProduktErmittlungsRegel produktErmittlungsRegel, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel,
            IMessageCollection messageCollection, IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel, TeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel)
            : base(productServices, produktErmittlungsRegel, bauteilAdapterErmittlungsRegel, messageCollection, verzweigungsBauteilAuslegungsRegel, teilstreckenAdapterErmittlungsRegel)

        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Runs the four sizing steps in this order. The coupling step also stores the computed
        /// number of couplings on the segment.
        /// </summary>
        protected override void BestimmeGewerksAbhängigeBauteile(Teilstrecke teilstrecke, Produktfolge rohrFolge)
        {
            BestimmeBauteileMitNennweitenAbhängigerDruckverlustBerechnung(teilstrecke);
            BestimmeBauteileMitNennweitenUnabhängigerDruckverlustBerechnung(teilstrecke);
            BestimmeFormstückeMitStandardAuslegung(teilstrecke, rohrFolge);
            BestimmeKonkreteMuffenBauteile(teilstrecke, rohrFolge);
        }

        protected virtual void BestimmeBauteileMitNennweitenAbhängigerDruckverlustBerechnung(Teilstrecke teilstrecke)
        {
            // The callback sets a zeta value only on parts that also implement
            // IEinbauteilMitBerechnetemZetaWert. Other matching parts get no value from it. The
            // segment must have a design temperature, because Value is read.
            ErmittleBauteilProdukte<IBauteilMitNennweitenAbhängigerDruckverlustBerechnung>(teilstrecke, einbauteil =>
            {
                var auslegungsVolumenstrom = GetAuslegungsVolumenstrom(teilstrecke);
                (einbauteil as IEinbauteilMitBerechnetemZetaWert)
                    ?.SetzeZetaWert(auslegungsVolumenstrom, teilstrecke.AuslegungsTemperatur.Value, teilstrecke.Rohr.Innendurchmesser);
            });
        }

        /// <summary>
        /// Empty by default so that subclasses can add their own pressure-loss sizing.
        /// </summary>
        protected virtual void BestimmeBauteileMitNennweitenUnabhängigerDruckverlustBerechnung(Teilstrecke teilstrecke)
        {
        }

        private void BestimmeFormstückeMitStandardAuslegung(Teilstrecke teilstrecke, Produktfolge rohrFolge)
        {
            var formstücke = teilstrecke.Bauteile.OfType<FormstückBauteilMitStandardAuslegung>();
            foreach (var formstück in formstücke)
            {
                // Rule text and article are reset before the lookup, so a fitting for which no
                // product is found keeps no product from an earlier run.
                formstück.AngewandteAuslegungsRegeln = string.Empty;
                formstück.ClearArtikel();
                // Neither nipple-nipple nor socket-socket variants are allowed for standard
                // fittings.
                var formstückMit2Anschlüssen = TryGetFormstückMit2Anschlüssen(teilstrecke, rohrFolge, formstück, false, false);
                if (formstückMit2Anschlüssen == null)
                {
                    var warningMessage = new InvalidBauteilException(formstück, DitaTextFactory.KeinPassendesFormstueck(formstück.DisplayName, teilstrecke.Rohr.Nennweite.ToString()));
                    _messageCollection.Add(warningMessage, MessageLevel.Warning);
                    continue;
                }

                formstück.SetProdukt(formstückMit2Anschlüssen);
                formstück.AngewandteAuslegungsRegeln =
                    formstück.DisplayName + " wurde in der Teilstreckennennweite dimensioniert.";
                // A missing zeta value is only a warning. The product chosen above stays set on
                // the fitting.
                if (!formstückMit2Anschlüssen.TryGetZetaWert().HasValue)
                {
                    var warningMessage = new InvalidBauteilException(formstück, DitaTextFactory.FuerDasBauteilIstKeinZetawertHinterlegt(formstück.DisplayName, teilstrecke.Rohr.Nennweite.ToString()));
                    _messageCollection.Add(warningMessage, MessageLevel.Warning);
                }
            }
        }

        protected virtual IFormstückMit2Anschlüssen TryGetFormstückMit2Anschlüssen(Teilstrecke teilstrecke, Produktfolge rohrFolge, FormstückBauteilMitStandardAuslegung formstück, bool erlaubeNippNipp, bool erlaubeMuffMuff)
        {
            // Searches the pipe series products for a two-connection fitting with the given
            // fitting code between the pipe's outlet and inlet, limited to the normal variant.
            return ProductServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>(
                teilstrecke.Rohr.Ausgang,
                teilstrecke.Rohr.Eingang,
                formstück.EinzelwiderstandsKurzzeichen,
                rohrFolge.Produkte,
                erlaubeNippNipp, erlaubeMuffMuff, ProduktFormstückZusatz.Normal);
        }

        internal void BestimmeKonkreteMuffenBauteile(Teilstrecke teilstrecke, Produktfolge rohrfolge)
        {
            // The count is written before the check below, so it is stored even when the segment
            // has no coupling component.
            teilstrecke.Merkmale.AusRohrlängeBerechneteAnzahlMuffen = BerechneAnzahlMuffen(teilstrecke);
            // SingleOrDefault throws if the segment holds more than one MultiKupplungsBauteil.
            var multiKupplungsBauteil = teilstrecke.Einbauteile.OfType<MultiKupplungsBauteil>().SingleOrDefault();
            if (multiKupplungsBauteil == null)
            {
                return;
            }

            var productServices = ProductServices;
            var adapterKombination = productServices.RohrKupplungsErmittlungsService.GetRohrKupplung(
                teilstrecke.Rohr,
                rohrfolge.Produkte,
                AdapterParametersService.MediumToKraftschlüssigeVerbindungsMatrix[teilstrecke.Medium]);
            // Null-conditional access turns a missing combination or adapter list into the warning
            // below. More than one adapter makes SingleOrDefault throw.
            var gerichteterAdapter = adapterKombination?.Adapters?.SingleOrDefault();
            if (gerichteterAdapter == null)
            {
                var error = new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.KeinePassendenMuffenGefunden(teilstrecke.Rohr.Nennweite.ToString()));
                _messageCollection.Add(error, MessageLevel.Warning);
                return;
            }

            // Unlike the fittings, a coupling without a zeta value gets no product at all.
            if (!gerichteterAdapter.Adapter.TryGetZetaWert().HasValue)
            {
                var error = new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.ZetawertFuerMuffenIstNichtAngegeben(teilstrecke.Rohr.Nennweite.ToString()));
                _messageCollection.Add(error, MessageLevel.Warning);
                return;
            }

            multiKupplungsBauteil.SetProdukt(gerichteterAdapter.Adapter);
            multiKupplungsBauteil.AngewandteAuslegungsRegeln = "Muffen/Nippel wurde in der Teilstreckennennweite dimensioniert.";
            // Both connection geometries come from the directed adapter, so the orientation found
            // by the lookup is kept.
            multiKupplungsBauteil.Anschluss1.GeometrieDaten = gerichteterAdapter.Anschluss1;
            multiKupplungsBauteil.Anschluss2.GeometrieDaten = gerichteterAdapter.Anschluss2;
        }

        /// <summary>
        /// Couplings needed for the pipe length, less one for each change of direction. Example:
        /// length 14 and usable pipe length 6 give ceil(2.33) − 1 = 2. With one direction change
        /// the result is 1. The result never goes below 0.
        /// </summary>
        internal int BerechneAnzahlMuffen(Teilstrecke teilstrecke)
        {
            var umlenkungsAnzahl = teilstrecke.Merkmale.GetUmlenkungsAnzahl();
            var toBeReturned = (int)Math.Ceiling(teilstrecke.Länge / teilstrecke.Rohr.NutzbareRohrLänge) - 1;
            return Math.Max(0, toBeReturned - umlenkungsAnzahl);
        }
    }
}
