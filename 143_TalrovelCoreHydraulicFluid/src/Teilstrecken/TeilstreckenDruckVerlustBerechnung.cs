/*
 * Computes the pressure loss of one pipe section for a given operating case, fluid, temperature,
 * volume flow and flow direction, reading the pipe, installed parts, length and branch segments
 * from the wrapped section. GetDruckVerlust adds four groups: apparatus losses, control valve
 * losses, pipe friction and single resistances. Pipe friction multiplies a per-metre R-value by
 * the section length, with flow velocity and diameter taken from the free cross-section, which
 * becomes an annular gap when an inliner pipe is present. Single resistances are split into parts
 * without a zeta value, parts with a zeta value, and the branch segments at the start and end
 * nodes.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Fluid.Teilstrecken
{
    /// <summary>
    /// Keeps no state beyond the wrapped section; each property reads the section again on every
    /// call, so results reflect the section as it is at call time.
    /// </summary>
    public class TeilstreckenDruckVerlustBerechnung
    {
        private readonly Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke _teilstrecke;

        public TeilstreckenDruckVerlustBerechnung(Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke)
        {
            _teilstrecke = teilstrecke;
        }

        private IRohr Rohr => _teilstrecke.Rohr;

        private IRohr InlinerRohr => _teilstrecke.InlinerRohr;

        private IEnumerable<Einbauteil> GetEinbauteile(Fließrichtung fließrichtung)
        {
            return _teilstrecke.GetEinbauteile(fließrichtung);
        }

        private IEnumerable<Einbauteil> Einbauteile => _teilstrecke.Einbauteile;

        private Länge Länge => _teilstrecke.Länge;

        private Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile.VerzweigungsSegment StartNodeVerzweigungsSegment => _teilstrecke.StartNodeVerzweigungsSegment;
        private Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile.VerzweigungsSegment EndNodeVerzweigungsSegment => _teilstrecke.EndNodeVerzweigungsSegment;

        private ITeilstreckenDatenDesBetriebsFalls GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall betriebsFall)
        {
            return _teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall);
        }

        /// <summary>
        /// Sums every installed part in the given direction that reports an apparatus loss; each
        /// part computes its own loss from the operating case and volume flow.
        /// </summary>
        public DruckVerlust GetApparateDruckverlust(BetriebsFall betriebsFall, Volumenstrom volumenstrom, Fließrichtung fließrichtung)
        {
            return GetEinbauteile(fließrichtung).OfType<IApparateDruckverlust>()
                .Select(b => b.BerechneDruckverlust(betriebsFall, volumenstrom)).Sum();
        }

        /// <summary>
        /// The flushed flag is passed unchanged to every control valve, so the same section can be
        /// evaluated for normal and flushed operation.
        /// </summary>
        public DruckVerlust GetRegelArmaturenDruckverlust(Volumenstrom volumenstrom, Fließrichtung fließrichtung, bool gespült)
        {
            return GetEinbauteile(fließrichtung).OfType<RegulierVentil>()
                .Select(b => b.BerechneDruckverlust(volumenstrom, gespült)).Sum();
        }

        /// <summary>
        /// Unlike the apparatus and control valve sums, this reads the full part list rather than
        /// the direction lookup and hands the direction to each check valve. It also passes the
        /// pipe's inner diameter, not the hydraulic diameter.
        /// </summary>
        public DruckVerlust GetDruckVerlustAusRückflussverhinderern(IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom, Fließrichtung fließrichtung)
        {
            return Einbauteile.OfType<IRückflussverhinderer>().Select(b => b.BerechneDruckverlust(fluid, volumenstrom, temperatur, Rohr.Innendurchmesser, fließrichtung)).Sum();
        }

        /// <summary>
        /// With an inliner, the fluid flows in the gap between the two pipes, so the inliner's
        /// outer cross-section is taken away from the carrier pipe's inner cross-section.
        /// </summary>
        public Fläche GetQuerschnittsfläche()
        {
            if (InlinerRohr == null)
            {
                return Rohr.Innendurchmesser.Querschnitt;
            }

            return Rohr.Innendurchmesser.Querschnitt - InlinerRohr.Aussendurchmesser.Querschnitt;
        }

        /// <summary>
        /// Turns volume flow into velocity over the free cross-section, then uses the velocity
        /// overload, so inliner sections get the higher gap velocity.
        /// </summary>
        private RWert GetRWert(IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom, Länge rohrRauheit)
        {
            var strömungsGeschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(GetQuerschnittsfläche());
            return GetRWert(fluid, temperatur, strömungsGeschwindigkeit, rohrRauheit);
        }

        /// <summary>
        /// For an inliner the gap width is the diameter difference, e.g. 100 mm inner diameter and
        /// 60 mm inliner outer diameter give 40 mm.
        /// </summary>
        public Durchmesser GetHydraulischerDurchmesser()
        {
            if (InlinerRohr == null)
            {
                return Rohr.Innendurchmesser;
            }

            return Rohr.Innendurchmesser - InlinerRohr.Aussendurchmesser;
        }

        private RWert GetRWert(IFluid fluid, Temperatur temperatur, StrömungsGeschwindigkeit geschwindigkeit, Länge rohrRauheit)
        {
            // Roughness is handed to the fluid in millimetres, together with the hydraulic
            // diameter rather than the plain inner diameter.
            return fluid.GetRwertRohr(GetHydraulischerDurchmesser(), geschwindigkeit, rohrRauheit.InMilliMeter, temperatur);
        }

        /// <summary>
        /// Uses the same velocity derivation as the R-value, so both describe the same flow state.
        /// </summary>
        public double GetReynoldszahl(IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom)
        {
            var strömungsGeschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(GetQuerschnittsfläche());
            return GetReynoldszahl(fluid, temperatur, strömungsGeschwindigkeit);
        }

        public double GetReynoldszahl(IFluid fluid, Temperatur temperatur, StrömungsGeschwindigkeit geschwindigkeit)
        {
            return fluid.GetReynoldszahl(GetHydraulischerDurchmesser(), geschwindigkeit, temperatur);
        }

        private DruckVerlust GetDruckVerlustAusRohrreibung(IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom, Länge rohrRauheit)
        {
            // R-value in hPa per metre times length in metres gives hPa, e.g. 12 m at 0.5 hPa/m
            // yields 6 hPa.
            return DruckVerlust.FromHPa(Länge.InMeter * GetRWert(fluid, temperatur, volumenstrom, rohrRauheit).InHPaProM);
        }

        public DruckVerlust GetApparateDruckverlustVomArmaturenTyp<TBauteil>(BetriebsFall betriebsFall, Volumenstrom auslegungsVolumenstrom, Fließrichtung fließrichtung) where TBauteil : IApparateDruckverlust
        {
            // The first filter picks the requested apparatus type; because TBauteil is constrained
            // to IApparateDruckverlust, the second filter keeps all of those parts and only gives
            // access to the loss method.
            return GetEinbauteile(fließrichtung).OfType<TBauteil>().OfType<IApparateDruckverlust>()
                .Select(b => b.BerechneDruckverlust(betriebsFall, auslegungsVolumenstrom)).Sum();
        }

        /// <summary>
        /// Excludes apparatus and control valve losses; GetDruckVerlust adds those on top.
        /// </summary>
        public DruckVerlust GetDruckVerlustAusRohrreibungUndEinzelwiderständen(BetriebsFall betriebsFall, IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom, Fließrichtung fließrichtung, Länge rohrRauheit)
        {
            var dpFromRohrreibung = GetDruckVerlustAusRohrreibung(fluid, temperatur, volumenstrom, rohrRauheit);

            var dpEinzelwiderstände =
                GetDruckVerlustAusEinzelwiderständen(betriebsFall, fluid, temperatur, volumenstrom,
                    fließrichtung);

            return dpFromRohrreibung + dpEinzelwiderstände;
        }

        public DruckVerlust GetDruckVerlustAusEinzelwiderständen(BetriebsFall betriebsFall, IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom,
            Fließrichtung fließrichtung)
        {
            // Parts without a zeta value come from the direction lookup, while the zeta-valued sum
            // below reads the full part list.
            var dpEinzelwiderständeOhneZetaWert =
                GetDruckVerlustAusEinzelwiderständenOhneZetaWert(fluid, temperatur, volumenstrom,
                    fließrichtung);

            var dpEinzelwiderständeMitZetaWert =
                GetDruckVerlustAusEinzelwiderständenMitZetaWert(betriebsFall, fluid, temperatur, volumenstrom,
                    fließrichtung);

            return dpEinzelwiderständeOhneZetaWert + dpEinzelwiderständeMitZetaWert;
        }

        public DruckVerlust GetDruckVerlustAusEinzelwiderständenMitZetaWert(
            BetriebsFall betriebsFall, IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom,
            Fließrichtung fließrichtung)
        {
            // Reads the full part list and passes the flow direction to each part; the inner
            // diameter is used even when an inliner is present.
            DruckVerlust dpEinzelwiderständeMitZetaWert = Einbauteile.OfType<IEinzelWiderstandMitZetaWert>().ToArray()
                .Select(b => b.BerechneDruckverlust(fluid, volumenstrom, temperatur, Rohr.Innendurchmesser, fließrichtung)).ToArray().Sum();

            // Branch segment losses are counted here, so they enter the total only through the
            // zeta-valued group.
            DruckVerlust dpVerzweigungsSegmente =
                GetDruckVerlustAusVerzweigungsSegmenten(betriebsFall, fluid, temperatur,
                    volumenstrom);


            return dpEinzelwiderständeMitZetaWert + dpVerzweigungsSegmente;
        }

        public DruckVerlust GetDruckVerlustAusVerzweigungsSegmenten(BetriebsFall betriebsFall, IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom)
        {
            // Each end is checked on its own; an end without a segment contributes zero.
            return TryGetDruckVerlustVonVerzweigungsSegment(StartNodeVerzweigungsSegment, betriebsFall, fluid, temperatur, volumenstrom)
                   + TryGetDruckVerlustVonVerzweigungsSegment(EndNodeVerzweigungsSegment, betriebsFall, fluid, temperatur, volumenstrom);
        }

        public DruckVerlust TryGetDruckVerlustVonVerzweigungsSegment(Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile.IVerzweigungsSegment verzweigungsSegment, BetriebsFall betriebsFall, IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom)
        {
            // The section data for the operating case is fetched before the null check, so it is
            // requested even when no segment is given.
            var teilstreckeDaten = GetTeilstreckenDatenDesBetriebsFalls(betriebsFall);
            if (verzweigungsSegment != null)
            {
                var segmentDaten = teilstreckeDaten.GetVerzweigungsSegmentDaten(verzweigungsSegment);

                // Without a connection situation stored for this operating case, the segment adds
                // no loss, because its loss depends on how the section joins the branch.
                if (segmentDaten.AnschlussSituation.HasValue)
                {
                    return verzweigungsSegment.BerechneDruckverlust(fluid,
                        volumenstrom, temperatur,
                        Rohr.Innendurchmesser, segmentDaten.AnschlussSituation.Value);
                }
            }

            return DruckVerlust.Zero;
        }

        public DruckVerlust GetDruckVerlustAusEinzelwiderständenOhneZetaWert(IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom,
            Fließrichtung fließrichtung)
        {
            // Uses the direction lookup and also passes the direction on to each part.
            return GetEinbauteile(fließrichtung).OfType<IEinzelWiderstandOhneZetaWert>().Select(b => b.BerechneDruckverlust(fluid, volumenstrom, temperatur, Rohr.Innendurchmesser, fließrichtung)).Sum();
        }

        /// <summary>
        /// Top-level total for the section, combining every loss group computed above.
        /// </summary>
        public DruckVerlust GetDruckVerlust(BetriebsFall betriebsFall, IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom,
            Fließrichtung fließrichtung, bool gespült, Länge rohrRauheit)
        {
            var druckVerlustApparate = GetApparateDruckverlust(betriebsFall, volumenstrom, fließrichtung);
            var druckVerlustArmaturen = GetRegelArmaturenDruckverlust(volumenstrom, fließrichtung, gespült);
            // Control valve losses depend on the flushed flag, and friction depends on the
            // roughness passed in. The remaining groups depend on fluid, temperature, flow and
            // direction.
            var druckVerlustGesamt = druckVerlustApparate + druckVerlustArmaturen +
                                     GetDruckVerlustAusRohrreibungUndEinzelwiderständen(betriebsFall, fluid, temperatur,
                                        volumenstrom, fließrichtung, rohrRauheit);

            return druckVerlustGesamt;
        }
    }
}
