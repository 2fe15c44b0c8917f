/*
 * Collects the consumer entries of one usage unit and derives a summed peak flow from them.
 * Entries come in through the constructors and MerkeVerbraucher, and are kept in one list that
 * every query reads. The sum property picks a set of flows according to the unit's
 * NonStandardVerbraucherBerücksichtigen flag. It then sorts them from largest to smallest and adds
 * only the first MaxAnzahlVerbraucher. Nothing is cached, so each read recomputes from the current
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;

[Serializable]
public partial class NutzungseinheitVolumenstromNachDin1988 : INutzungseinheitVolumenstromNachDin1988
{
    /// <summary>
    /// Each constructor creates this list fresh, and it only grows by appending, so duplicate
    /// entries are kept.
    /// </summary>
    private readonly List<VerbraucherDaten> _verbraucherDaten;

    public INutzungseinheit Nutzungseinheit { get; }

    public NutzungseinheitVolumenstromNachDin1988(INutzungseinheit nutzungseinheit, IEinzelVerbraucher einzelVerbraucher, Volumenstrom volumenstrom)
    {
        Nutzungseinheit = nutzungseinheit;
        var verbrauche = new VerbraucherDaten(volumenstrom, einzelVerbraucher.Merkmale.VerbraucherVariante, einzelVerbraucher.Merkmale.GetDurchflussBerechnungsTyp());
        _verbraucherDaten = [];
        _verbraucherDaten.Add(verbrauche);
    }


    public NutzungseinheitVolumenstromNachDin1988(INutzungseinheit nutzungseinheit, VerbraucherDaten verbraucherDaten)
    {
        Nutzungseinheit = nutzungseinheit;
        _verbraucherDaten = [];
        _verbraucherDaten.Add(verbraucherDaten);
    }


    public NutzungseinheitVolumenstromNachDin1988(INutzungseinheit nutzungseinheit, IEnumerable<VerbraucherDaten> verbraucherDaten)
    {
        Nutzungseinheit = nutzungseinheit;
        _verbraucherDaten = [];
        _verbraucherDaten.AddRange(verbraucherDaten);
    }

    /// <summary>
    /// Returns the live list without copying, so later MerkeVerbraucher calls are visible through
    /// earlier references.
    /// </summary>
    public IEnumerable<VerbraucherDaten> VerbraucherDaten => _verbraucherDaten;

    public void MerkeVerbraucher(IEnumerable<VerbraucherDaten> verbraucherDaten)
    {
        _verbraucherDaten.AddRange(verbraucherDaten);
    }

    public Volumenstrom SummenVolumenstromDerGrößtenVerbraucher
    {
        get
        {
            IEnumerable<Volumenstrom> volumenströme;
            if (Nutzungseinheit.NonStandardVerbraucherBerücksichtigen)
            {
                volumenströme = GetVolumenStrömeMitNonStandardVerbraucher();
            }

            else
            {
                volumenströme = GetVolumenStrömeOhneNonStandardVerbraucher();
            }

            var orderedList = volumenströme.OrderByDescending(v => v.InLtrProSek);
            // Example: flows of 0.3, 0.1 and 0.2 l/s with MaxAnzahlVerbraucher 2 give 0.3 + 0.2 =
            // 0.5 l/s. An empty list or a limit of zero yields zero, and a limit above the count
            // sums everything.
            return Volumenstrom.FromLtrProSek(orderedList.Take(Nutzungseinheit.MaxAnzahlVerbraucher).Sum(a => a.InLtrProSek));
        }
    }

    private IEnumerable<Volumenstrom> GetVolumenStrömeMitNonStandardVerbraucher()
    {
        // An entry whose calculation type is not Normal still appears but contributes zero flow,
        // so it sorts last and adds nothing.
        return VerbraucherDaten.Select(v => v.DurchflussBerechnungsTyp == DurchflussBerechnungsTyp.Normal ? v.Volumenstrom : Volumenstrom.Zero);
    }

    private IEnumerable<Volumenstrom> GetVolumenStrömeOhneNonStandardVerbraucher()
    {
        // ToList makes a separate list, so the chosen washbasin and shower or bath can be appended
        // without changing the stored entries.
        var strangArmaturen = RemoveAllNonStandardVerbraucher().ToList();
        var waschtisch = GetGrößtenWaschtisch();
        // FirstOrDefault yields null when no Normal washbasin exists, and then nothing is added.
        if (waschtisch is not null)
        {
            strangArmaturen.Add(waschtisch);
        }

        var großteDuscheOderWanne = GetMaßgeblicheDuscheOderWanne();
        if (großteDuscheOderWanne is not null)
        {
            strangArmaturen.Add(großteDuscheOderWanne);
        }

        return strangArmaturen.Select(v => v.Volumenstrom);
    }

    private VerbraucherDaten? GetGrößtenWaschtisch()
    {
        var waschtische = VerbraucherDaten
            .Where(verbraucher => verbraucher.VerbraucherVariante == VerbraucherVariante.Waschtisch && verbraucher.DurchflussBerechnungsTyp == DurchflussBerechnungsTyp.Normal);
        // Among equal flows, the earliest stored entry wins, because OrderByDescending keeps the
        // original order of ties.
        return waschtische.OrderByDescending(t => t.Volumenstrom).FirstOrDefault();
    }

    private VerbraucherDaten? GetMaßgeblicheDuscheOderWanne()
    {
        var verbraucherDaten = VerbraucherDaten
            .Where(verbraucher => (verbraucher.VerbraucherVariante == VerbraucherVariante.Dusche || verbraucher.VerbraucherVariante == VerbraucherVariante.Badewanne) && verbraucher.DurchflussBerechnungsTyp == DurchflussBerechnungsTyp.Normal);
        // Showers and bathtubs compete as one group, so at most one entry of either kind is added.
        return verbraucherDaten.OrderByDescending(t => t.Volumenstrom).FirstOrDefault();
    }
}
