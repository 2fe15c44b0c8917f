/*
 * Computes the pressure balance along one flow path whose last section ends at a single tap,
 * starting from the minimum supply pressure of the start component in the first section. Supply
 * pressure minus the height loss gives the static pressure, and also minus the component losses
 * gives the flow pressure. The surplus is that flow pressure less the tap's minimum flow pressure,
 * and what remains after the non-pipe losses is the budget for pipe friction. Per-section losses
 * are read from the operating case chosen for each section and summed, optionally restricted to
 * one fitting type and one section type.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    /// <summary>
    /// Flow path ending at one tap: its first section must hold exactly one start component and its
    /// last exactly one single consumer, or the lookups below throw.
    /// </summary>
    [Serializable]
    public abstract class EntnahmeFließweg : TrinkwasserFließweg, IEntnahmeFließweg
    {
        /// <summary>
        /// Passed to the consumer when its minimum flow pressure is asked for, together with the
        /// shared standard-flow repository.
        /// </summary>
        private readonly bool _normVolumenströmeVerwenden;

        /// <summary>
        /// Static, so one repository serves every flow path in the process.
        /// </summary>
        internal static INormVolumenstromRepository NormVolumenstromRepositorySingleton { get; private set; }

        /// <summary>
        /// Only the first non-null repository is kept; later calls leave it unchanged, and a null
        /// argument leaves it unset for the next call.
        /// </summary>
        internal static void CheckSetNormVolumenstromRepository(INormVolumenstromRepository normVolumenstromRepository)
        {
            if (NormVolumenstromRepositorySingleton is null) {
                NormVolumenstromRepositorySingleton = normVolumenstromRepository;
            }
        }

        /// <summary>
        /// Höhe des Startbauteils
        /// </summary>
        protected Länge? GeodätischeHöheVonStartBauteil => GetStartBauteil().Merkmale.GeodätischeHöhe;

        /// <summary>
        /// Anschlussposition von Startbauteil
        /// </summary>
        protected Point3D? AnschlussPositionVonStartBauteil => GetStartBauteil().AnschlussPosition;

        protected EntnahmeFließweg(Fließweg fließweg, bool normVolumenströmeVerwenden)
            : base(fließweg)
        {
            _normVolumenströmeVerwenden = normVolumenströmeVerwenden;
        }

        /// <summary>
        /// Pressure left for pipe friction and single resistances: supply pressure minus minimum
        /// flow pressure, height loss and apparatus losses, e.g. 5 bar − (1 + 0.5 + 1.5) bar = 2
        /// bar.
        /// </summary>
        public Druck BerechneVerfügbareRohrreibungsDruckdifferenz()
        {
            return GetMindestVersorgungsdruck() - GetDruckverlustOhneRohreUndZetaWerte();
        }

        public Druck GetVerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken()
        {
            return GetMindestVersorgungsdruck() - GetDruckverlustOhneRohreUndZetaWerte();
        }

        /// <summary>
        /// Sum of all losses that do not come from pipes or zeta values; subtracted from the supply
        /// pressure to get the friction budget.
        /// </summary>
        public override Druck GetDruckverlustOhneRohreUndZetaWerte()
        {
            return (GetMindestFließDruck() + GetGeodätischenDruckverlust() + GetApparateDruckverlust());
        }

        public DruckVerlust GetVerfügbarenDruckVerlustProMeter()
        {
            var druck = BerechneVerfügbareRohrreibungsDruckdifferenz();
            // Spreads the friction budget over the path length through the inherited per-metre
            // calculation.
            return BerechneVerfügbarenDruckVerlustProMeter(druck);
        }

        public DruckVerlust GetTeilstreckenDruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert()
        {
            // Each section contributes friction loss plus zeta-value losses from the operating
            // case picked for the pressure-loss calculation.
            return Teilstrecken.Select(teilstrecke => new
            {
                teilstrecke,
                betriebsfall = GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke)
            })
                    .Select(a => a.betriebsfall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung + 
                                 a.betriebsfall.GetTrinkwasserDaten().DruckVerlustAusEinzelwiderständenMitZetaWert).Sum();
        }

        public DruckVerlust GetTeilstreckenDruckVerlustAusRohrreibung()
        {
            return Teilstrecken.Select(teilstrecke => GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).GetTrinkwasserDaten().DruckVerlustAusRohrreibung).Sum();
        }

        public Druck GetFließdruck()
        {
            var minVersorgungsdruck = GetMindestVersorgungsdruck();

            var geodätischenDruckverlust = GetGeodätischenDruckverlust();
            // Called through the IFluidFließweg interface to reach the component loss of the whole
            // path.
            var bauteileDruckverlust = ((IFluidFließweg)this).GetBauteileDruckverlust();
            // Example: 4 bar supply − 0.5 bar height − 1.5 bar components = 2 bar flow pressure.
            return minVersorgungsdruck - geodätischenDruckverlust - bauteileDruckverlust;
        }

        public Druck GetRuhedruck()
        {
            var minVersorgungsdruck = GetMindestVersorgungsdruck();

            var geodätischenDruckverlust = GetGeodätischenDruckverlust();
            return minVersorgungsdruck - geodätischenDruckverlust;
        }

        public Druck GetMindestFließDruck()
        {
            return GetVerbraucher().GetMindestFließDruck(NormVolumenstromRepositorySingleton, _normVolumenströmeVerwenden);
        }

        /// <summary>
        /// Flow pressure less the tap's required minimum, e.g. 2 bar − 1 bar = 1 bar surplus; a
        /// negative result means the tap is under-supplied.
        /// </summary>
        public override Druck GetÜberschüssigenDruck()
        {
            var fließdruck = GetFließdruck();
            var mindestFließdruck = GetMindestFließDruck();

            return fließdruck - mindestFließdruck;
        }

        public virtual IEinzelVerbraucher GetVerbraucher()
        {
            // Throws if the last section holds no consumer or more than one.
            return Teilstrecken.Last().Einbauteile.OfType<IEinzelVerbraucher>().Single();
        }

        public DruckVerlust GetGeodätischenDruckverlust()
        {
            var höhe = GetGeodätischeHöhendifferenz();
            return DruckVerlust.FromHeight(höhe);
        }

        public Länge GetGeodätischeHöhendifferenz()
        {
            var höheVonVerbraucher = BerechneGeodätischeHöheVonFließwegVerbraucher(GetVerbraucher());
            // A start component without a height counts as height zero.
            var höheVonAnfang = GeodätischeHöheVonStartBauteil ?? Länge.Zero;

            // Positive when the tap lies above the start, which then turns into a pressure loss.
            return höheVonVerbraucher - höheVonAnfang;
        }
        
        /// <summary>
        /// A null filter takes every section; each section's loss for the given fitting type is
        /// evaluated at that section's flow and the results summed.
        /// </summary>
        internal DruckVerlust GetApparateDruckverlustVomArmaturenTyp<TBauteil>(Predicate<TrinkwasserTeilstrecke> teilstreckenFilter = null)
            where TBauteil : IApparateDruckverlust
        {
            var dv = ((ITrinkwasserFließweg)this).Teilstrecken
                .Where(teilstrecke => teilstreckenFilter is null || teilstreckenFilter(teilstrecke))
                .Select(teilstrecke => new { teilstrecke, betriebsFall = GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke)} )
                .Select(a => a.betriebsFall.GetTrinkwasserDaten().GetApparateDruckverlustVomArmaturenTyp<TBauteil>(a.betriebsFall.GetTrinkwasserDaten().Volumenstrom.Value));

            return dv.Sum();
        }

        public DruckVerlust GetApparateDruckverlust()
        {
            var dv = Teilstrecken
                .Select(teilstrecke => new { teilstrecke, betriebsFall = GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke)} )
                .Select(a => a.betriebsFall.GetTrinkwasserDaten().GetApparateDruckverlust(a.betriebsFall.GetTrinkwasserDaten().Volumenstrom.Value));

            return dv.Sum();
        }
        
        internal Länge BerechneGeodätischeHöheVonFließwegVerbraucher(IEinzelVerbraucher einzelVerbraucher)
        {
            // A known tap height wins over geometry; otherwise the height is derived from the
            // connection positions.
            if (einzelVerbraucher.Merkmale.ZapfStelle.GeodätischeHöhe is not null) {
                return einzelVerbraucher.Merkmale.ZapfStelle.GeodätischeHöhe.Value;
            }

            var anschlussPositionVonAnfang = AnschlussPositionVonStartBauteil;

            if (anschlussPositionVonAnfang is null) {
                throw new ArgumentException("BerechneGeodätischeHöheVonFließwegVerbraucher: Startbauteil-Anschlussposition darf nicht null sein");
            }

            var anschlussPositionVonVerbraucher = einzelVerbraucher.GetAnschlussPosition(einzelVerbraucher.Anschluss1);

            if (anschlussPositionVonVerbraucher is null) {
                throw new ArgumentException("BerechneGeodätischeHöheVonFließwegVerbraucher: Verbraucher-Anschlussposition darf nicht null sein");
            }

            // Example: start connection at Z = 2.0, consumer at Z = 5.5, start height 10 m gives
            // 3.5 m + 10 m = 13.5 m, so the height difference below becomes 3.5 m.
            var höheDifferenzZwischenAnfangUndVerbraucher = Länge.FromMeter(anschlussPositionVonVerbraucher.Value.Z - anschlussPositionVonAnfang.Value.Z);
            var höheVonAnfang = GeodätischeHöheVonStartBauteil ?? Länge.Zero;

            return höheDifferenzZwischenAnfangUndVerbraucher + höheVonAnfang;
        }

        public override string ToString()
        {
            return Fließweg.ToString();
        }

        public DruckVerlust GetDruckverlustInDerHausanschlussleitung()
        {
            // Only drinking-water type sections count, so building-service line fittings in other
            // section types are excluded.
            var hausanschlussLeitungDruckverlust = GetApparateDruckverlustVomArmaturenTyp<HausanschlussLeitung>(ts => ts.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true);
            return hausanschlussLeitungDruckverlust;
        }

        /// <summary>
        /// Geplanter Minimumdruck nach dem Hauswasserzähler.
        /// </summary>
        /// <returns>Geplanter Minimumdruck nach dem Hauswasserzähler.</returns>
        public Druck GetMindestdruckNachDemHauswasserzähler()
        {
            var versorgungsDruck = GetMindestVersorgungsdruck();
            var druckVerlustInDerHzl = GetDruckverlustInDerHausanschlussleitung();
            var druckVerlustInHausZähler = GetDruckverlustHausanschlussZähler();

            // Subtracts the service-line and main-meter losses from the supply pressure, leaving
            // the pressure available behind the meter.
            return versorgungsDruck - druckVerlustInDerHzl - druckVerlustInHausZähler;
        }

        /// <summary>
        /// Druckverlust der Einbauteile „Hauswasserzähler" bei Volumenstrom.
        /// </summary>
        /// <returns>Druckverlust des Hauswasserzählers.</returns>
        public DruckVerlust GetDruckverlustHausanschlussZähler()
        {
            // Meters in drinking-water type sections count as the main building meter.
            return GetApparateDruckverlustVomArmaturenTyp<Wasserzähler>(ts => ts.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true);
        }

        public DruckVerlust GetDruckverlustWohnungsZähler()
        {
            // Meters in any other section type count as apartment meters, the complement of the
            // main-meter filter.
            return GetApparateDruckverlustVomArmaturenTyp<Wasserzähler>(ts => ts.Merkmale.TeilstreckenTyp?.IsTrinkwasser() != true);
        }

        /// <summary>
        /// Liefert den Versorgungsdruck im Fließweg.
        /// </summary>
        /// <returns>Versorgungsdruck im Fließweg.</returns>
        public Druck GetMindestVersorgungsdruck()
        {
            // Throws if the start component has no calculated minimum supply pressure yet, so that
            // calculation must run before any pressure query here.
            return GetStartBauteil().Merkmale.BerechneterMindestVersorgungsdruck.Value;
        }

        /// <summary>
        /// Liefert den DruckRegulierungsVerbraucher, falls vorhanden, ansonsten null.
        /// </summary>
        /// <returns>DruckRegulierungsVerbraucher, falls vorhanden, ansonsten null.</returns>
        public IDruckRegulierungsVerbraucher TryGetDruckRegulierungsVerbraucher()
        {
            var druckRegulierungsVerbraucher = Teilstrecken.Last().Einbauteile
                .OfType<IDruckRegulierungsVerbraucher>()
                .SingleOrDefault();
            return druckRegulierungsVerbraucher;
        }

        public IStartBauteil GetStartBauteil()
        {
            // Throws unless the first section holds exactly one start component.
            return Teilstrecken.First().Einbauteile.OfType<IStartBauteil>().Single();
        }
    }
}
