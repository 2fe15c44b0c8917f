/*
 * Computes start-up flows for every pressure drainage system. For each system, it first collects
 * each flow path's leading sections before the first drop pipe or offset. It then seeds each
 * path's start section with a third of its design flow. Next it runs the base class calculation on
 * the collected paths, then sets the incoming flows from the shared end section, and finally
 * records every start flow in a cache keyed by section id. The overrides route the base
 * calculation to the start-up data set, so that the design data stays untouched.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
   public class AnlaufVolumenstromBerechnungsRegel : IstVolumenstromBerechnungsBasis
   {
      /// <summary>
      /// Holds start-section flows by TeilstreckenId and is written at the end of each system's
      /// pass.
      /// </summary>
      private readonly Dictionary<string, Volumenstrom> _teilstreckenVolumenströmeCache = new Dictionary<string, Volumenstrom>();

      public AnlaufVolumenstromBerechnungsRegel(ProgressManager progressManager)
         : base(progressManager, "Berechnung der Anlauf-Volumenströme")
      {
      }

      /// <summary>
      /// Sets the start-up flow of every section in the pressure drainage systems back to null. The
      /// foreach cast throws if a section is not an AbwasserTeilstrecke.
      /// </summary>
      public void Clear(IEnumerable<IAbwassersystem> abwassersysteme)
      {
         // Reuses an array as it is, or else materializes the input once so it is not enumerated
         // again.
         var druckentwässerungsSysteme = abwassersysteme as IAbwassersystem[] ?? abwassersysteme.ToArray();
         foreach (var abwassersystem in druckentwässerungsSysteme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung))
         {
            foreach (AbwasserTeilstrecke ts in abwassersystem.Teilstrecken)
            {
               var anlaufDaten = ts.AuslegungsFall.GetDruckentwässerungsAnlaufDaten();
               anlaufDaten.Volumenstrom = null;
            }
         }
      }
      public void Execute(IEnumerable<IAbwassersystem> abwassersysteme)
      {
         var druckentwässerungsSysteme=abwassersysteme as IAbwassersystem[] ?? abwassersysteme.ToArray();
         
         foreach (var abwassersystem in druckentwässerungsSysteme.Where(s=>s.AbwassersystemTyp==AbwassersystemTyp.Druckentwässerung))
         {
            // The total passed is the count of all systems, including those that are not pressure
            // drainage.
            ProgressIndicatorExtensions.MerkeAbwassersystemNummer(ProgressManager,abwassersystem.Nummer, druckentwässerungsSysteme.Length);
            
            // The cast throws if any flow path of a pressure drainage system is not an
            // IDruckentwässerungsFließweg.
            var fließwege = abwassersystem.Fließwege.Cast<IDruckentwässerungsFließweg>().ToArray();
            var fließwegInfos = new List<FließwegInfo>();
            
            foreach (var fließweg in fließwege)
            {
               // Keeps only the sections before the first drop pipe or offset, and a path that
               // starts with one adds nothing.
               var fließwegOhneFallleitungen=fließweg.TeilstreckenInFließrichtung.Cast<DruckentwässerungsTeilstrecke>().TakeWhile(ts=>ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug()==false).ToArray();
               if (fließwegOhneFallleitungen.Any())
                  fließwegInfos.Add(new FließwegInfo(fließwegOhneFallleitungen, fließweg.AnlaufDruck.Value));
            }

            var gemeinsameEndTeilstrecke = (DruckentwässerungsTeilstrecke)abwassersystem.GemeinsameEndTeilstrecke;
            // Start values must be in place before the base calculation reads them through
            // GetFließwegStartVolumenstrom.
            SetzeInitialeVolumenströme(fließwege, gemeinsameEndTeilstrecke);
            
            base.Execute(fließwegInfos.ToArray());

            SetzeEingehendeVolumenströme(gemeinsameEndTeilstrecke);
           
            MerkeVolumenströme(fließwege);
         }
      }

      private void SetzeInitialeVolumenströme(IEnumerable<IDruckentwässerungsFließweg> fließwege,
                                              DruckentwässerungsTeilstrecke gemeinsameEndTeilstrecke)
      {
         _teilstreckenVolumenströmeCache.Clear();
         
         foreach (var fließweg in fließwege)
         {
            var startTeilstrecke = fließweg.TeilstreckenInFließrichtung.First();
            var anlaufDaten = startTeilstrecke.AuslegungsFall.GetDruckentwässerungsAnlaufDaten();
            
            if (_teilstreckenVolumenströmeCache.TryGetValue(startTeilstrecke.TeilstreckenId, out var cachedMaxVolumenstrom))
            {
               anlaufDaten.Volumenstrom = cachedMaxVolumenstrom;
            }
            else
            {
               // The start section's design flow must be set, because Value throws otherwise.
               var fallleitungsNormDaten = startTeilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten();
               var volumenstrom = fallleitungsNormDaten.Volumenstrom;

               // Example: a design flow of 6 l/s starts the iteration at 2 l/s.
               anlaufDaten.Volumenstrom = volumenstrom.Value / 3.0;
            }
         }

         SetzeEingehendeVolumenströme(gemeinsameEndTeilstrecke);
      }

      private void MerkeVolumenströme(IEnumerable<IDruckentwässerungsFließweg> fließwege)
      {
         foreach (var fließweg in fließwege)
         {
            var startTeilstrecke = fließweg.TeilstreckenInFließrichtung.First();
            var startTeilstreckenDaten = startTeilstrecke.AuslegungsFall.GetDruckentwässerungsAnlaufDaten();
               
            // Overwrites any earlier entry for the same id, and throws if the start-up flow was
            // left null.
            _teilstreckenVolumenströmeCache[startTeilstrecke.TeilstreckenId] = startTeilstreckenDaten.Volumenstrom.Value;
         }
      }

      protected override DruckentwässerungsDaten GetDruckentwässerungsDatenToAdjust(DruckentwässerungsTeilstrecke teilstrecke)
      {
         // The base calculation therefore writes its results into the start-up data, not the
         // design data.
         return teilstrecke.AuslegungsFall.GetDruckentwässerungsAnlaufDaten();
      }

      protected override Volumenstrom GetFließwegStartVolumenstrom(FließwegInfo fließweg)
      {
         var startTeilstrecke = fließweg.TeilstreckenInFließrichtung.FirstOrDefault();

         // A path with no sections contributes zero flow instead of throwing.
         if(startTeilstrecke==null)
            return Volumenstrom.Zero;

         var anlaufDaten = GetDruckentwässerungsDatenToAdjust(startTeilstrecke);
            
         return anlaufDaten.Volumenstrom.Value; 
      }
   }
}
