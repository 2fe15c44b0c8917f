/*
 * Holds the per-operating-case results of a fluid-carrying Teilstrecke: the flow, the inlet and
 * outlet temperatures, and the pressure losses from pipe friction, zeta-valued fittings and the
 * branch segments at the start and end node. Flow-dependent pipe data is built on demand from the
 * fluid, pipe, flow and design temperature, then cached until the flow is set or the data is
 * reset. Zeta and pressure-loss totals read each branch segment's connection situation from the
 * operating-case data, and a segment without one adds zero. Derived classes supply the flow used
 * in calculations and the total pressure loss.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Fluid.Teilstrecken
{
    [Serializable]
    public abstract class FluidTeilstreckenErgebnis : TeilstreckenErgebnis
    {
        /// <summary>
        /// Cache behind VolumenstromAbhängigeDaten; it is not serialized, so it is rebuilt from the
        /// current state after deserialization, and it is cleared whenever the flow is set or
        /// flow-dependent data is reset.
        /// </summary>
        [NonSerialized] private IVolumenstromAbhängigeTeilstreckenDaten _volumenstromAbhängigeDaten;
        private Volumenstrom? _volumenstrom;

        /// <summary>
        /// Flow that every calculation in this class uses instead of the nullable Volumenstrom; how
        /// an unset flow is handled is left to the derived class.
        /// </summary>
        protected abstract Volumenstrom SafeVolumenstrom { get; }

        public abstract DruckVerlust GetDruckVerlust();

        public IFluid Fluid { get; set; }

        /// <summary>
        /// Null here, so no fixed roughness is passed on unless a derived class overrides this; it
        /// reaches only the standard data class, not the drinking-water inliner variant.
        /// </summary>
        public virtual Länge? FestgelegteRohrRauheit => null;

        public IVolumenstromAbhängigeTeilstreckenDaten VolumenstromAbhängigeDaten
        {
            get
            {
                // Without a pipe there is no flow-dependent data: the cache is cleared and null is
                // returned, so the properties below that read this data require a dimensioned
                // Teilstrecke.
                if (TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr == null)
                {
                    _volumenstromAbhängigeDaten = null;
                }
                else if (_volumenstromAbhängigeDaten == null)
                {
                    // Drinking-water Teilstrecken get the inliner/sleeve-pipe variant, which also
                    // takes the inliner pipe; all others get the standard data with the optional
                    // fixed roughness. AuslegungsTemperatur.Value throws if no design temperature
                    // is set.
                    _volumenstromAbhängigeDaten =
                        TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Merkmale.TeilstreckenTyp?.EnumTyp ==
                        TeilstreckenTyp.TeilstreckenTypGewerk.Trinkwasser
                            ? (IVolumenstromAbhängigeTeilstreckenDaten) new
                                VolumenstromAbhängigeInlinerHüllrohrTeilstreckenDaten(Fluid,
                                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke,
                                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr,
                                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke.InlinerRohr,
                                    SafeVolumenstrom,
                                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur.Value)
                            : new VolumenstromAbhängigeTeilstreckenDaten(Fluid,
                                TeilstreckenDatenDesBetriebsFalls.Teilstrecke,
                                TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr, SafeVolumenstrom,
                                TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur.Value,
                                FestgelegteRohrRauheit);
                }

                return _volumenstromAbhängigeDaten;
            }
        }


        public virtual Volumenstrom? Volumenstrom
        {
            get => _volumenstrom;
            set
            {
                // A NaN flow is rejected, while null is accepted and clears the flow.
                if (value != null && double.IsNaN(value.Value.InLtrProSek)) throw new ArgumentException("Volumenstrom");
                _volumenstrom = value;
                // Every assignment, even of the same value, drops the cached flow-dependent data
                // and both temperatures, so they are recomputed for the new flow.
                _volumenstromAbhängigeDaten = null;

                EingangsTemperatur = null;
                AusgangsTemperatur = null;
            }
        }

        /// <summary>
        /// Clears results by case: a pre-dimensioned Teilstrecke loses its flow-dependent data,
        /// Lastfall and Verteilerauslegung also lose the flow, and the drawn connection situation
        /// of each existing branch segment is cleared in every case.
        /// </summary>
        public override void ResetAusgelegteWerte()
        {
            var teilstrecke = TeilstreckenDatenDesBetriebsFalls.Teilstrecke;
            if (teilstrecke.IstVorDimensioniert)
            {
                ResetVolumenstromabhängigeDaten();
            }

            if (TeilstreckenDatenDesBetriebsFalls.BetriebsFall == BetriebsFall.Lastfall ||
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall == BetriebsFall.Verteilerauslegung)
            {
                ResetVolumenstromabhängigeDaten();
                // Assigns the field directly, so the setter's NaN check and its temperature reset
                // are not run; the reset call above has already cleared the temperatures.
                _volumenstrom = null;
            }

            if (teilstrecke.StartNodeVerzweigungsSegment != null)
            {
                var startSegmentDaten =
                    TeilstreckenDatenDesBetriebsFalls.GetVerzweigungsSegmentDaten(teilstrecke.StartNodeVerzweigungsSegment);
                startSegmentDaten.SetGezeichneteAnschlussSituation(null);
            }

            if (teilstrecke.EndNodeVerzweigungsSegment != null)
            {
                var endSegmentDaten =
                    TeilstreckenDatenDesBetriebsFalls.GetVerzweigungsSegmentDaten(teilstrecke.EndNodeVerzweigungsSegment);
                endSegmentDaten.SetGezeichneteAnschlussSituation(null);
            }
        }

        public override void ResetVolumenstromabhängigeDaten()
        {
            _volumenstromAbhängigeDaten = null;
            EingangsTemperatur = null;
            AusgangsTemperatur = null;
        }

        public Temperatur? EingangsTemperatur { get; set; }

        public Temperatur? AusgangsTemperatur { get; set; }

        /// <summary>
        /// Needs a pipe, because VolumenstromAbhängigeDaten is null without one.
        /// </summary>
        public virtual DruckVerlust DruckVerlustAusRohrreibung => VolumenstromAbhängigeDaten.DruckVerlustAusRohrreibung;

        public virtual DruckVerlust DruckVerlustAusEinzelwiderständenMitZetaWert
        {
            // Sums the loss of each zeta-valued fitting in the Teilstrecke's full Einbauteile
            // list, passing the flow direction to each calculation, then adds the losses of both
            // branch segments. Needs a pipe for its inner diameter.
            get => TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Einbauteile.OfType<IEinzelWiderstandMitZetaWert>()
                       .Select(einbauteil => einbauteil.BerechneDruckverlust(Fluid, SafeVolumenstrom,
                           TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur.Value,
                           TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr.Innendurchmesser,
                           TeilstreckenDatenDesBetriebsFalls.Fließrichtung)).Sum() +
                   DruckVerlustAusVerzweigungsSegmenten;
        }

        public virtual DruckVerlust DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert =>
            VolumenstromAbhängigeDaten.DruckVerlustAusRohrreibung +
            DruckVerlustAusEinzelwiderständenMitZetaWert;

        public StrömungsGeschwindigkeit MittlereFließGeschwindigkeit =>
            VolumenstromAbhängigeDaten.MittlereFließGeschwindigkeit;

        public RWert Rwert => VolumenstromAbhängigeDaten.Rwert;

        public double LambdaRohr => VolumenstromAbhängigeDaten.LambdaRohr;

        /// <summary>
        /// Null for a Teilstrecke inside a component; otherwise the value comes from the
        /// flow-dependent data.
        /// </summary>
        public double? Reynoldszahl =>
            !this.TeilstreckenDatenDesBetriebsFalls.Teilstrecke.IstBauteilInterneTeilstrecke
                ? VolumenstromAbhängigeDaten.Reynoldszahl
                : (double?) null;

        /// <summary>
        /// Adds the zeta values of the zeta-valued fittings returned for the current flow direction
        /// to those of both branch segments; throws ArgumentException while no pipe is assigned.
        /// </summary>
        public ZetaWert GetZetaWert()
        {
            if (TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr == null)
                throw new ArgumentException("GetZetaWert setzt eine bereits dimensionierte Teilstrecke voraus");
            return TeilstreckenDatenDesBetriebsFalls.Teilstrecke
                       .GetEinbauteile(TeilstreckenDatenDesBetriebsFalls.Fließrichtung)
                       .OfType<IEinzelWiderstandMitZetaWert>().Select(einbauteil =>
                           einbauteil.GetZetaWert(TeilstreckenDatenDesBetriebsFalls.Fließrichtung)).Sum() +
                   ZetaWerteAusVerzweigungsSegmenten;
        }

        public ZetaWert GetMaxZetaWert()
        {
            if (TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr == null)
                throw new ArgumentException("GetMaxZetaWert setzt eine bereits dimensionierte Teilstrecke voraus");

            // Gives the zeta of a single piece: each fitting's total zeta divided by its Menge, so
            // a total of 1.5 for three pieces gives 0.5.
            var maxZetawertEinEinbauteilStück = TeilstreckenDatenDesBetriebsFalls.Teilstrecke
                .GetEinbauteile(TeilstreckenDatenDesBetriebsFalls.Fließrichtung)
                .OfType<IEinzelWiderstandMitZetaWert>()
                .Select(einbauteil =>
                    einbauteil.GetZetaWert(TeilstreckenDatenDesBetriebsFalls.Fließrichtung) / einbauteil.Menge).ToArray();
            // Max throws on an empty sequence, so with no zeta-valued fittings the comparison
            // starts from zero.
            var maxZetaWert = maxZetawertEinEinbauteilStück.Any()
                ? maxZetawertEinEinbauteilStück.Max()
                : ZetaWert.Zero;
            // The "is var" pattern always matches and only names the segment's zeta for the
            // comparison; a branch segment's zeta counts whole, not per piece.
            if (TryGetZetaWertUndAnschlussSituation(TeilstreckenDatenDesBetriebsFalls.Teilstrecke.StartNodeVerzweigungsSegment,
                out _) is var startSegmentZetaWert && startSegmentZetaWert > maxZetaWert)
                maxZetaWert = startSegmentZetaWert;
            if (TryGetZetaWertUndAnschlussSituation(TeilstreckenDatenDesBetriebsFalls.Teilstrecke.EndNodeVerzweigungsSegment,
                out _) is var endSegmentZetaWert && endSegmentZetaWert > maxZetaWert)
                maxZetaWert = endSegmentZetaWert;
            return maxZetaWert;
        }

        /// <summary>
        /// Returns zero for a null segment or one without a connection situation; otherwise the
        /// segment computes its loss from the fluid, flow, design temperature, pipe inner diameter
        /// and connection situation, which needs a pipe.
        /// </summary>
        public DruckVerlust TryGetDruckVerlustVonVerzweigungsSegment(IVerzweigungsSegment verzweigungsSegment)
        {
            if (verzweigungsSegment != null)
            {
                var daten = TeilstreckenDatenDesBetriebsFalls.GetVerzweigungsSegmentDaten(verzweigungsSegment);
                if (daten.AnschlussSituation != null)
                    return verzweigungsSegment.BerechneDruckverlust(Fluid, SafeVolumenstrom,
                        TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur.Value,
                        TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr.Innendurchmesser,
                        daten.AnschlussSituation.Value);
            }

            return DruckVerlust.Zero;
        }

        public DruckVerlust DruckVerlustAusVerzweigungsSegmenten =>
            TryGetDruckVerlustVonVerzweigungsSegment(TeilstreckenDatenDesBetriebsFalls.Teilstrecke
                .StartNodeVerzweigungsSegment) +
            TryGetDruckVerlustVonVerzweigungsSegment(TeilstreckenDatenDesBetriebsFalls.Teilstrecke
                .EndNodeVerzweigungsSegment);

        /// <summary>
        /// The out value is the connection situation found, or null when the segment is null or has
        /// none, and in both of those cases the zeta is zero.
        /// </summary>
        public ZetaWert TryGetZetaWertUndAnschlussSituation(IVerzweigungsSegment verzweigungsSegment,
            out EinzelwiderstandsKurzzeichen? anschlussSituation)
        {
            anschlussSituation = null;
            if (verzweigungsSegment != null)
            {
                var daten = TeilstreckenDatenDesBetriebsFalls.GetVerzweigungsSegmentDaten(verzweigungsSegment);
                anschlussSituation = daten.AnschlussSituation;
                if (anschlussSituation.HasValue)
                    return verzweigungsSegment.GetZetaWert(anschlussSituation.Value);
            }

            return ZetaWert.Zero;
        }

        public ZetaWert ZetaWerteAusVerzweigungsSegmenten =>
            TryGetZetaWertUndAnschlussSituation(TeilstreckenDatenDesBetriebsFalls.Teilstrecke
                .StartNodeVerzweigungsSegment, out _) +
            TryGetZetaWertUndAnschlussSituation(
                TeilstreckenDatenDesBetriebsFalls.Teilstrecke.EndNodeVerzweigungsSegment, out _);


        public StrömungsGeschwindigkeit? MaxFließgeschwindigkeitGemäßRohrFilter { get; set; }
    }
}
