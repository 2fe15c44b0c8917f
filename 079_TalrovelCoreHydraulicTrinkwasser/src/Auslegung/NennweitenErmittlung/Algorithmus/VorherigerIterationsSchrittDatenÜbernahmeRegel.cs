/*
 * Carries results of the previous sizing iteration into the current one. On the first iteration it
 * does nothing. Otherwise it first logs the reserved pressure losses and copies them onto every
 * flow path. It then takes over a selection of flow paths and stores each of their sections'
 * current pipe and selection reasons as the preselected choice. The two steps run in that fixed
 * order from ÜbernehmeDaten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
  internal class VorherigerIterationsSchrittDatenÜbernahmeRegel : IVorherigerIterationsSchrittDatenÜbernahmeRegel
  {
    private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;

    /// <summary>
    /// Each access asks the factory again, so logging always goes to whatever logger the factory
    /// reports as current at that moment.
    /// </summary>
    private BackTrackLoggingBase Logger
    {
      get
      {
        return _auslegungsLoggerFactory.GetCurrentLogger();
      }
    }

    public VorherigerIterationsSchrittDatenÜbernahmeRegel
      (IAuslegungsLoggerFactory auslegungsLoggerFactory)
    {
      _auslegungsLoggerFactory = auslegungsLoggerFactory;
    }

    public void ÜbernehmeDaten
      (IterativeDimensionierungsDaten dimensionierungsDaten,
       IEnumerable<IDimensionierungsFließweg> fließwege)
    {
      // Materialising once avoids enumerating the sequence more than once; an array passed in is
      // reused without copying.
      IDimensionierungsFließweg[] fließwegeArray = fließwege as IDimensionierungsFließweg[] ?? fließwege.ToArray();
      // A counter of 1 means there is no earlier iteration, so both the reserved losses and the
      // preselected pipes are left untouched.
      if (dimensionierungsDaten.IterationsZähler == 1)
        return;
      this.BerücksichtigeReservierteDruckverluste(dimensionierungsDaten, fließwegeArray);
      this.MerkeZuletztGewählteRohre(dimensionierungsDaten, fließwegeArray);
    }

    private void BerücksichtigeReservierteDruckverluste
      (IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
       IDimensionierungsFließweg[] fließwege)
    {
      this.Logger.LoggeReservierteDrücke(iterativeDimensionierungsDaten.ReservierteDruckverluste, (IDictionary<IFluidFließweg, DruckVerlust>) null);
      this.MerkeReservierteDruckVerluste(iterativeDimensionierungsDaten, (IEnumerable<IDimensionierungsFließweg>) fließwege);
    }

    internal void MerkeReservierteDruckVerluste
      (IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
       IEnumerable<IDimensionierungsFließweg> dimensionierungsFließwege)
    {
      foreach (IDimensionierungsFließweg dimensionierungsFließweg in dimensionierungsFließwege)
      {
        DruckVerlust druckVerlust;
        // Paths with no entry in the dictionary are reset to DruckVerlust.Zero, so a value left
        // over from an older iteration never survives.
        dimensionierungsFließweg.ReservierterDruckVerlust = iterativeDimensionierungsDaten.ReservierteDruckverluste.TryGetValue(dimensionierungsFließweg.FluidFließweg, out druckVerlust) ? druckVerlust : DruckVerlust.Zero;
      }
    }

    private void MerkeZuletztGewählteRohre
      (IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
       IDimensionierungsFließweg[] fließwege)
    {
      IFluidFließweg nächsterZuDimensionierenderFließweg = iterativeDimensionierungsDaten.NächsterZuDimensionierenderFließweg;
      IDimensionierungsFließweg[] übernommeneFließwege;
      // Restore takes over all paths. Without a next path, or with no paths, none are taken over.
      // Otherwise the paths before the next path are taken over. If the next path is not in the
      // list, all paths are taken over, unless its LaufendeNummer is below the first path's, in
      // which case none are. Example: paths numbered 1, 2, 3 with next path 2 take over only path
      // 1.
      if (iterativeDimensionierungsDaten.IsRestoreLetzteErfolgreicheDimensionierung)
        übernommeneFließwege = fließwege;
      else if (nächsterZuDimensionierenderFließweg == null || !((IEnumerable<IDimensionierungsFließweg>) fließwege).Any<IDimensionierungsFließweg>())
        übernommeneFließwege = new IDimensionierungsFließweg[0];
      else if (((IEnumerable<IDimensionierungsFließweg>) fließwege).TakeWhile<IDimensionierungsFließweg>((Func<IDimensionierungsFließweg, bool>) (fw => fw.FluidFließweg != nächsterZuDimensionierenderFließweg)).ToArray<IDimensionierungsFließweg>().Length == fließwege.Length && iterativeDimensionierungsDaten.NächsterZuDimensionierenderFließweg.LaufendeNummer < ((IEnumerable<IDimensionierungsFließweg>) fließwege).First<IDimensionierungsFließweg>().FluidFließweg.LaufendeNummer)
        übernommeneFließwege = new IDimensionierungsFließweg[0];
      else
        übernommeneFließwege = ((IEnumerable<IDimensionierungsFließweg>) fließwege).TakeWhile<IDimensionierungsFließweg>((Func<IDimensionierungsFließweg, bool>) (fw => fw.FluidFließweg != nächsterZuDimensionierenderFließweg)).ToArray<IDimensionierungsFließweg>();
      // Sections shared by several paths appear once after Distinct, so each is assigned a single
      // time.
      foreach (DimensionierungsTeilstrecke dimensionierungsTeilstrecke in ((IEnumerable<IDimensionierungsFließweg>) übernommeneFließwege).SelectMany<IDimensionierungsFließweg, DimensionierungsTeilstrecke>((Func<IDimensionierungsFließweg, IEnumerable<DimensionierungsTeilstrecke>>) (fw => fw.Teilstrecken)).Distinct<DimensionierungsTeilstrecke>().ToArray<DimensionierungsTeilstrecke>())
      {
        dimensionierungsTeilstrecke.VorgewähltesRohr = dimensionierungsTeilstrecke.Teilstrecke.Rohr;
        // Copies the section's current design reasons alongside the pipe, so the preselection
        // keeps the reasons it was chosen for.
        dimensionierungsTeilstrecke.Teilstrecke.AuslegungsGründe.CopyTo(dimensionierungsTeilstrecke.AuswahlGrundVorgewähltesRohr);
      }
    }
  }
}
