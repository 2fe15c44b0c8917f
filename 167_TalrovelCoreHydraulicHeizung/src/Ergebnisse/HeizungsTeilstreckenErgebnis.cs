/*
 * Holds the calculated result of one heating pipe section in one operating case, extending the
 * fluid section result with mass flows, heat outputs and a pressure loss split by component kind.
 * Each component loss filters the section's installed parts by type and sums each part's loss at
 * the operating case's volume flow. These per-kind losses are grouped into balancing valves and
 * other parts without zeta values, and the groups are added to the friction and zeta-value loss
 * for the total. The section type is also mapped onto a heating network segment.
 */
using System;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Heizung.Ergebnisse
{
    [Serializable]
    public class HeizungsTeilstreckenErgebnis : FluidTeilstreckenErgebnis
    {
        /// <summary>
        /// Backing field for the lazily created mass flow container; it stays null until read with
        /// a fluid present or set explicitly.
        /// </summary>
        private TeilstreckenMassenströme _teilstreckenMassenströme;

        protected override Volumenstrom SafeVolumenstrom
        {
            get
            {
                // Zero by default, so a non-circulating section in the Fehlstrom case reports no
                // flow even when Volumenstrom holds a value.
                var vs = Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero;
                // Any other operating case, or a circulating section, uses the actual volume flow,
                // with null treated as zero.
                if (TeilstreckenDatenDesBetriebsFalls.BetriebsFall != BetriebsFall.Fehlstrom ||
                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke.IstZirkulierend)
                    vs = Volumenstrom ?? Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero;
                return vs;
            }
        }

        /// <summary>Der TeilstreckenMassenströme.</summary>
        public new TeilstreckenMassenströme TeilstreckenMassenströme
        {
            // Returns the stored container, or builds one from Fluid and stores it so later reads
            // return the same object; while Fluid is null it returns null without caching, so a
            // read after Fluid is assigned still creates it. Massenstrom and Leistung below hide
            // the base members with new, so callers holding a base-type reference see the base
            // values instead.
            get => _teilstreckenMassenströme
                ?? (Fluid == null ? null : _teilstreckenMassenströme = new TeilstreckenMassenströme(Fluid));
            // Assigning null makes the next read rebuild the container from Fluid.
            set => _teilstreckenMassenströme = value;
        }

        /// <summary>
        /// Der Massenstrom.
        /// </summary>
        public new Massenstrom Massenstrom => TeilstreckenMassenströme.BerechnungsMassenstrom;

        /// <summary>
        /// Die TeilstreckenLeistungen.
        /// </summary>
        public TeilstreckenLeistungen TeilstreckenLeistungen { get; set; } = new TeilstreckenLeistungen();
        
        /// <summary>
        /// Die Leistung.
        /// </summary>
        public new Leistung Leistung => TeilstreckenLeistungen.BerechnungsLeistung;

        #region Druckverluste
        /// <summary>
        /// Split into two groups so that DruckVerlustOhneRegelOrgane can subtract only the
        /// balancing valves while the total still contains them.
        /// </summary>
        public virtual DruckVerlust DruckVerlustEinzelwiderständeOhneZetaWerte
        {
            get
            {
                return DruckverlustEinzelwiderständeOhneAbzgleichendeVentileUndZetaWerte + DruckverlustAbzugleichendeVentile;
            }
        }

        /// <summary>
        /// Enthält die Druckverluste aller Einzelwiderstände außer Zeta-Wert und Abzugleichender Ventile.
        /// </summary>
        public virtual DruckVerlust DruckverlustEinzelwiderständeOhneAbzgleichendeVentileUndZetaWerte =>
            DruckverlustWärmeMengenZähler + DruckverlustMischer + DruckverlustHeizungsFilter + DruckVerlustHeizungsVerbraucher;

        /// <summary>
        /// Druckverlust Strangregelventile
        /// </summary>
        public virtual DruckVerlust DruckverlustAbzugleichendeVentile =>
            DruckverlustThermostatVentil + DruckverlustRücklaufVerschraubung + DruckverlustStrangRegulierVentile;

        /// <summary>
        /// Der Druckverlust der WärmeMengenZähler.
        /// </summary>
        public virtual DruckVerlust DruckverlustWärmeMengenZähler => GetDruckverluste<WärmeMengenZähler>();

        /// <summary>
        /// Der Druckverlust des Mischers.
        /// </summary>
        public virtual DruckVerlust DruckverlustMischer => GetDruckverluste<DreiWegeMischerSegment>()
            + GetDruckverluste<Bauteile.KomplexeBauteile.EinspritzventilSegmentMitDruckverlust>();
        
        /// <summary>
        /// Der Druckverlust des HVerbrs.
        /// </summary>
        public virtual DruckVerlust DruckVerlustHeizungsVerbraucher => GetNennweitenAbhängigeDruckverluste<IHeizungsVerbraucherWiderstand>();

        /// <summary>Der Druckverlust des HeizungsFilter.</summary>
        public virtual DruckVerlust DruckverlustHeizungsFilter => GetDruckverluste<Bauteile.Einbauteile.HeizungsFilter>();

        /// <summary>
        /// Druckverlust Thermostatventile
        /// </summary>
        public virtual DruckVerlust DruckverlustThermostatVentil => GetDruckverluste<IThermostatventil>();

        /// <summary>
        /// Der Druckverlust der Rücklaufverschraubung.
        /// </summary>
        public virtual DruckVerlust DruckverlustRücklaufVerschraubung => GetDruckverluste<Bauteile.Einbauteile.Rücklaufverschraubung>();
        
        /// <summary>
        /// Der Druckverlust der StrangRegulierVentile.
        /// </summary>
        public virtual DruckVerlust DruckverlustStrangRegulierVentile => GetDruckverluste<IEinfachesHeizungsStrangRegulierVentil>() + DruckverlustRegulierVentileMitKvWert;

        /// <summary>
        /// Druckverlust der Regulierventile mit KvWert.
        /// </summary>
        public virtual DruckVerlust DruckverlustRegulierVentileMitKvWert => GetDruckverluste<RegulierVentilMitKvWert>();

        /// <summary>
        /// Gesamtdruckverlust abzüglich der STrangregelventilen
        /// </summary>
        /// <remarks>Die Bezeichnung des Property rührt von der Berechnung des Druckverlusts für Mischer her.
        /// In HDM ist nicht der Gesamtdruckverlust des Strangs, sondern der Druckverlust der noch aufzugeben gilt
        /// gemeint. Hierzu zählen die Druckverluste an Strangregelventilen nicht.</remarks>
        public virtual DruckVerlust DruckVerlustOhneRegelOrgane => GetDruckVerlust() - DruckverlustAbzugleichendeVentile;

        /// <summary>
        /// Adds the base friction and zeta-value loss to the components without zeta values.
        /// DruckVerlustOhneRegelOrgane subtracts the balancing valve group from this total, which
        /// leaves the loss still to be covered.
        /// </summary>
        public override DruckVerlust GetDruckVerlust()
        {
            return DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert + DruckVerlustEinzelwiderständeOhneZetaWerte;
        }
        #endregion Druckverluste

        #region Besondere Druckverluste

        internal DruckVerlust GetDruckverluste<TNennweitenUnabhängigerDruckverlust>() where TNennweitenUnabhängigerDruckverlust : INennweitenUnabhängigerDruckverlust
        {
            // Takes the volume flow from the heating data of the current operating case, not from
            // SafeVolumenstrom, so the Fehlstrom zeroing does not apply to component losses.
            var volumenstrom = TeilstreckenDatenDesBetriebsFalls.GetHeizungsDaten().Volumenstrom;
            return GetDruckverluste<TNennweitenUnabhängigerDruckverlust>(volumenstrom);
        }

        internal DruckVerlust GetDruckverluste<TNennweitenUnabhängigerDruckverlust>(Volumenstrom? volumenstrom) where TNennweitenUnabhängigerDruckverlust : INennweitenUnabhängigerDruckverlust
        {

            // Parts not matching the type parameter are ignored. Every matching entry in the
            // installed parts list adds its own loss, and a null volume flow is evaluated as zero.
            return TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Einbauteile
                .OfType<TNennweitenUnabhängigerDruckverlust>()
                .Select(bauteil => bauteil.BerechneDruckverlust(volumenstrom ?? Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero))
                .Sum();
        }

        internal DruckVerlust GetNennweitenAbhängigeDruckverluste<TEinzelWiderstand>() where TEinzelWiderstand : IEinzelWiderstand
        {
            // Uses the section's design temperature and the pipe's inner diameter because these
            // resistances depend on the nominal size as well as the flow.
            return GetNennweitenAbhängigeDruckverluste<TEinzelWiderstand>(
                TeilstreckenDatenDesBetriebsFalls.GetHeizungsDaten().Volumenstrom,
                TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur,
                TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr.Innendurchmesser);
        }

        /// <summary>
        /// Unlike the size-independent overload, each part also receives the fluid and the
        /// operating case's flow direction; a null flow or temperature is replaced by zero before
        /// the call.
        /// </summary>
        internal DruckVerlust GetNennweitenAbhängigeDruckverluste<TEinzelWiderstand>(Volumenstrom? volumenstrom, Temperatur? temperatur,
            Durchmesser innenDurchmesser) where TEinzelWiderstand : IEinzelWiderstand =>
            TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Einbauteile
                .OfType<TEinzelWiderstand>()
                .Select(bauteil =>
                    bauteil.BerechneDruckverlust(Fluid,
                        volumenstrom ?? Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero,
                        temperatur ?? Temperatur.Zero,
                        innenDurchmesser, TeilstreckenDatenDesBetriebsFalls.Fließrichtung)).Sum();

        #endregion Besondere Druckverluste

        /// <summary>
        /// Recomputed on every read from the section's current type, so it follows later changes to
        /// the section's features.
        /// </summary>
        public HeizungsNetzabschnitt HeizungsNetzabschnitt => GetNetzabschnittVonTeilstrecke(TeilstreckenDatenDesBetriebsFalls.Teilstrecke);

        private HeizungsNetzabschnitt GetNetzabschnittVonTeilstrecke(Teilstrecke teilstrecke)
        {
            // A section without a type counts as secondary rather than raising an error.
            if (!teilstrecke.Merkmale.TeilstreckenTyp.HasValue)
                return HeizungsNetzabschnitt.Sekundär;

            // The stored type value is read as a heating section type; any value not matched below
            // ends in the default branch.
            var teilstreckenType = (TeilstreckenTyp.Heizung)teilstrecke.Merkmale.TeilstreckenTyp.Value;

            switch (teilstreckenType)
            {
                // A direct connection belongs to the primary network.
                case TeilstreckenTyp.Heizung.Direktanschluss:
                    return HeizungsNetzabschnitt.Primär;

                case TeilstreckenTyp.Heizung.Einspeisung:
                case TeilstreckenTyp.Heizung.Zwischenanschluss:
                    return HeizungsNetzabschnitt.Sekundär;

                // Separated and subordinate strands form the tertiary network.
                case TeilstreckenTyp.Heizung.GetrennterStrang:
                case TeilstreckenTyp.Heizung.UntergeordneterStrang:
                    return HeizungsNetzabschnitt.Tertiär;

                // The types that the heating section type detection sets, onto the sections of the default options
                case TeilstreckenTyp.Heizung.KesselLeitung:
                case TeilstreckenTyp.Heizung.VerteilungsLeitung:
                case TeilstreckenTyp.Heizung.StockwerksLeitung:
                    return HeizungsNetzabschnitt.Ausbreitung;

                // Riser and drop pipes map to their own segment, separate from distribution.
                case TeilstreckenTyp.Heizung.SteigOderFallLeitung:
                    return HeizungsNetzabschnitt.Steigstrang;

                // Single feed lines to a consumer map to the connector segment.
                case TeilstreckenTyp.Heizung.EinzelZuleitung:
                    return HeizungsNetzabschnitt.Anbinder;
                // An unmapped type throws, so every new heating section type needs its own case
                // here before results for it are read.
                default:
                    throw new InvalidOperationException(
                        $"Teilstreckentyp '{teilstreckenType}' läßt sich keinem Heizungs-Netzabschnitt zuordnen.");
            }
        }

        /// <summary>
        /// Starts as an empty array so that a result with no assigned consumers can be enumerated
        /// without a null check.
        /// </summary>
        public IThermischerVerbraucher[] WärmeVerbraucher { get; set; } = Array.Empty<IThermischerVerbraucher>();
        /// <summary>
        /// Likewise starts empty when no relevant heat generators are assigned.
        /// </summary>
        public IThermischerErzeuger[] RelevanteThermischerErzeuger { get; set; } = Array.Empty<IThermischerErzeuger>();
    }
}
