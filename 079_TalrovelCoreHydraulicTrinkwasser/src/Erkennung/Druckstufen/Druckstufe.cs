/*
 * Groups the flow paths that start at one component into a numbered pressure zone and keeps its
 * links to ring mains, neighbouring zones, circulation and flushing systems. The constructor and
 * ErsetzeFließwege both copy the paths into an array and point each path back at this zone.
 * BerechneRingleitungen works from the current flow paths, so it must run after they are set, and
 * Teilstrecken then merges the segments of both. Sorting splits the paths by medium, orders each
 * group by its available friction pressure drop per metre, and joins the groups in a fixed order.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Druckstufen;

using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

[Serializable]
public class Druckstufe : IDruckstufe
{
    /// <summary>
    /// Each given path gets this zone as its Druckstufe, so a path passed here is taken away from
    /// any zone it pointed to before.
    /// </summary>
    public Druckstufe(IStartBauteil startBauteil, IEnumerable<ITrinkwasserFließweg> fließwege, int nummer)
    {
        this.StartBauteil = startBauteil;
        this.Fließwege = fließwege.ToArray();
        this.Nummer = nummer;

        SetzeDruckstufeInFließwegen();
    }

    public int Nummer { get; internal set; }

    /// <summary>
    /// For an Einbauteil start, its computed id is appended to the main component's object id; any
    /// other start type adds nothing.
    /// </summary>
    public string Id => this.StartBauteil.HauptBauteil.ObjectId + (this.StartBauteil is Einbauteil einbauteil ? einbauteil.BerechneIdVonEinbauteil() : string.Empty);

    /// <summary>
    /// The type depends only on the main component: a pump station or a pressure reducer gives its
    /// own type, and any other component (the house connection) gives Hausanschluss.
    /// </summary>
    public DruckstufenTyp DruckstufenTyp => this.StartBauteil.HauptBauteil switch
    {
        DruckErhöhungsAnlage => DruckstufenTyp.Druckerhöhung,
        DruckMinderer => DruckstufenTyp.Druckminderung,
        _ => DruckstufenTyp.Hausanschluss
    };

    public IEnumerable<ITrinkwasserFließweg> Fließwege
    {
        get => this._fließwege;
        // The setter turns the sequence into an array, so sorting and replacing never enumerate a
        // caller's lazy sequence again.
        private set => this._fließwege = value.ToArray();
    }

    private ITrinkwasserFließweg[] _fließwege = [];
    private Ringleitung[] _ringleitungen = [];
    private IDruckstufe[] _nachfolger = [];
    private IDruckstufe[] _vorgänger = [];
    private ITrinkwasserZirkulationsAnlage[] _zirkulationsAnlagen = [];
    private ISammelSpülAnlage[] _sammelSpülAnlagen = [];

    public IEnumerable<Ringleitung> Ringleitungen
    {
        get => this._ringleitungen;
        private set => this._ringleitungen = value.ToArray();
    }

    public void BerechneRingleitungen(IEnumerable<Ringleitung> ringleitungen)
    {
        // Paths that branch from a common trunk share segments, so Distinct keeps one copy of
        // each.
        var teilstrecken = this.Fließwege.SelectMany(fw => fw.Teilstrecken).Distinct().ToArray();

        // Only ring mains whose through-segment lies on this zone's paths are kept; the result is
        // not updated when the paths change later.
        this.Ringleitungen = ringleitungen.Where(ringleitung => teilstrecken.Contains(ringleitung.DurchgangsTeilstrecke)).ToArray();
    }

    /// <summary>
    /// Distinct drops segments that belong to both a flow path and a ring main.
    /// </summary>
    public IEnumerable<TrinkwasserTeilstrecke> Teilstrecken => this.Fließwege.SelectMany(fw => fw.Teilstrecken).Concat(this.Ringleitungen.SelectMany(ts => ts.Teilstrecken)).Distinct();

    public IStartBauteil StartBauteil { get; }

    public IEnumerable<IDruckstufe> Vorgänger
    {
        get => this._vorgänger;
        set => this._vorgänger = value.ToArray();
    }

    public IEnumerable<IDruckstufe> Nachfolger
    {
        get => this._nachfolger;
        set => this._nachfolger = value.ToArray();
    }

    public IEnumerable<ITrinkwasserZirkulationsAnlage> ZirkulationsAnlagen
    {
        get => this._zirkulationsAnlagen;
        set => this._zirkulationsAnlagen = value.ToArray();
    }

    public IEnumerable<ISammelSpülAnlage> SpülAnlagen
    {
        get => this._sammelSpülAnlagen;
        set => this._sammelSpülAnlagen = value.ToArray();
    }

    public void ErsetzeFließwege(IEnumerable<ITrinkwasserFließweg> alteFließwege, IEnumerable<ITrinkwasserFließweg> neueFließwege)
    {
        // Except is set-based, so duplicate paths among those kept collapse to one.
        var fließwegeOhneAlteFließwege = this.Fließwege.Except(alteFließwege);

        this.Fließwege = [.. fließwegeOhneAlteFließwege, .. neueFließwege];

        SetzeDruckstufeInFließwegen();
    }

    public void SortiereFließwegeNachDruckGefälle() => this.SortiereFließwegeNachDruckGefälle(null);

    public void SortiereFließwegeNachDruckGefälle(IDictionary<IFluidFließweg, DruckVerlust>? reservierteDruckverluste)
    {
        // This first group holds every medium except the three handled below, for example plain
        // cold water.
        var tWWassersRWert = this.Fließwege.Where(fw => fw.Medium is not Medium.PWH and not Medium.PWH_C and not Medium.KaltwasserErwärmt).ToList();

        // Each comparer computes R values only for the paths of its own group.
        tWWassersRWert.Sort(new FließwegNachDruckgefälleComparer(tWWassersRWert, reservierteDruckverluste));

        var zirkulationsRWerte = this.Fließwege.Where(fw => fw.Medium is Medium.PWH_C).ToList();

        zirkulationsRWerte.Sort(new FließwegNachDruckgefälleComparer(zirkulationsRWerte, reservierteDruckverluste));

        var warmwasserRWerte = this.Fließwege.Where(fw => fw.Medium is Medium.PWH).ToList();

        warmwasserRWerte.Sort(new FließwegNachDruckgefälleComparer(warmwasserRWerte, reservierteDruckverluste));

        var kaltwasserErwärmtRWerte = this.Fließwege.Where(fw => fw.Medium is Medium.KaltwasserErwärmt).ToList();

        kaltwasserErwärmtRWerte.Sort(new FließwegNachDruckgefälleComparer(kaltwasserErwärmtRWerte, reservierteDruckverluste));

        // Groups follow in this order: other media, circulation, warm water, heated cold water;
        // within each group the path with the smallest R value comes first.
        this.Fließwege = tWWassersRWert.Concat(zirkulationsRWerte).Concat(warmwasserRWerte).Concat(kaltwasserErwärmtRWerte).ToArray();
    }

    private void SetzeDruckstufeInFließwegen()
    {
        foreach (var fließweg in this.Fließwege)
        {
            fließweg.Druckstufe = this;
        }
    }

    public override string ToString() => this.Nummer.ToString();

    /// <summary>
    /// R values are computed once when the comparer is built, so Compare only looks them up; a path
    /// outside the given set has no entry and the lookup throws.
    /// </summary>
    private sealed class FließwegNachDruckgefälleComparer(IEnumerable<IFluidFließweg> fließwege, IDictionary<IFluidFließweg, DruckVerlust>? reservierteDruckverluste) : IComparer<ITrinkwasserFließweg>
    {
        /// <summary>
        /// Pre-sized segments are taken into account only when a reservation dictionary is passed,
        /// so the parameterless sort ignores them.
        /// </summary>
        private readonly IDictionary<IFluidFließweg, RWert> _fließwegRWerte = BerechneFließwegRWerte(fließwege, reservierteDruckverluste, reservierteDruckverluste is not null);

        private static Dictionary<IFluidFließweg, RWert> BerechneFließwegRWerte(IEnumerable<IFluidFließweg> fließwege, IDictionary<IFluidFließweg, DruckVerlust>? reservierteDruckverluste, bool berücksichtigeVordimensionierteTeilstrecken)
        {
            var fließwegRWerte = new Dictionary<IFluidFließweg, RWert>();

            foreach (var fließweg in fließwege)
            {
                // The reserved loss is subtracted only for paths that have an entry; for example,
                // 30000 Pa available with 5000 Pa reserved over 50 m gives R = 500 Pa/m.
                var förderdruck = reservierteDruckverluste is not null && reservierteDruckverluste.TryGetValue(fließweg, out var vonPumpeReserviertDruckverlust)
                    ? fließweg.VerfügbareRohrreibungsDruckdifferenz - vonPumpeReserviertDruckverlust
                    : fließweg.VerfügbareRohrreibungsDruckdifferenz;

                var fließwegLänge = fließweg.Länge;
                var fließwegRWert = new RWert(förderdruck.InPa / fließwegLänge.InMeter);

                if (berücksichtigeVordimensionierteTeilstrecken)
                {
                    var vordimensionierteTeilstrecken = fließweg.Teilstrecken.Where(ts => ts.IstVorDimensioniert).ToArray();

                    // When a path has pre-sized segments, their design pipe losses and lengths are
                    // removed, and R is based on what is left; for example, 25000 Pa over 50 m
                    // with 20 m pre-sized costing 10000 Pa gives 15000 / 30 = 500 Pa/m.
                    if (vordimensionierteTeilstrecken.Any())
                    {
                        var vordimensionierterWeg = vordimensionierteTeilstrecken.Sum(ts => ts.Länge);
                        var freierWeg = fließwegLänge - vordimensionierterWeg;

                        var vordimensionierterRohrDruckverlust = vordimensionierteTeilstrecken.Sum(ts => ts.AuslegungsFall.GetTrinkwasserDaten().RohrDimensionierungsDruckverluste);

                        var freierRohrDruckverlust = förderdruck - vordimensionierterRohrDruckverlust;

                        // If the pre-sized segments cover the whole length, there is no free
                        // length to divide by, and the whole-path R value stays.
                        if (freierWeg > Länge.Zero)
                        {
                            fließwegRWert = new(freierRohrDruckverlust.InPa / freierWeg.InMeter);
                        }
                    }
                }

                fließwegRWerte[fließweg] = fließwegRWert;
            }

            return fließwegRWerte;
        }

        /// <summary>
        /// Paths are ordered by R value, lowest first; on a tie the longer path comes first, and on
        /// equal length the order of Medium decides.
        /// </summary>
        public int Compare(ITrinkwasserFließweg? fließweg1, ITrinkwasserFließweg? fließweg2)
        {
            var r1 = this._fließwegRWerte[(IFluidFließweg) fließweg1!];
            var r2 = this._fließwegRWerte[(IFluidFließweg) fließweg2!];

            if (r1 == r2)
            {
                var länge1 = fließweg1!.Länge;
                var länge2 = fließweg2!.Länge;

                if (länge1 == länge2)
                {
                    return fließweg1.Medium.CompareTo(fließweg2.Medium);
                }

                return länge2.CompareTo(länge1);
            }

            return r1.CompareTo(r2);
        }
    }
}
