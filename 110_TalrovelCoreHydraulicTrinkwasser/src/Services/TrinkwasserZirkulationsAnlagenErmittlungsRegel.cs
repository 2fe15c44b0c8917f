/*
 * Adapts the shared circulation-plant detection to drinking water. ErzeugeZirkulationsAnlagen
 * stores the given ring lines keyed by their through-section and then hands over to the base
 * logic; the overrides here change its steps. Pumps are validated and hydraulic networks built per
 * plant, and one cold-water-cooler layout gets its own split into forward and return sections.
 * Ring-line sections are expanded from the stored dictionary, and return sections of fully shared
 * circuits are marked as bypass. The dictionary is the state shared between
 * ErzeugeZirkulationsAnlagen and AddTeilstrecken, so it must be filled before the base logic runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
   public class TrinkwasserZirkulationsAnlagenErmittlungsRegel : ZirkulationsAnlagenErmittlungsRegel
   {
      public override Medium VorlaufMedium { get; }
      public override Medium RücklaufMedium { get; }

      protected override BetriebsFall ZirkulationsBetriebsFall { get; }

      /// <summary>
      /// Replaced on each ErzeugeZirkulationsAnlagen call. Sections that are not keys fall back to
      /// the base AddTeilstrecken.
      /// </summary>
      private IDictionary<FluidTeilstrecke, Ringleitung> _ringleitungsDictionary = new Dictionary<FluidTeilstrecke, Ringleitung>();

      public TrinkwasserZirkulationsAnlagenErmittlungsRegel(Medium vorlaufMedium, Medium rücklaufMedium, BetriebsFall zirkulationsBetriebsFall)
      {
         VorlaufMedium = vorlaufMedium;
         RücklaufMedium = rücklaufMedium;
         ZirkulationsBetriebsFall = zirkulationsBetriebsFall;
      }

      public IEnumerable<IZirkulationsAnlage> ErzeugeZirkulationsAnlagen(IEnumerable<IFluidFließweg> fließwege, IEnumerable<Ringleitung> ringleitungen, RWert rWertVorgabe)
      {
         // ToDictionary throws on two ring lines with the same through-section, and the cast
         // throws if that section is not a FluidTeilstrecke.
         _ringleitungsDictionary = ringleitungen.ToDictionary(r => (FluidTeilstrecke)r.DurchgangsTeilstrecke, r => r);
         return base.ErzeugeZirkulationsAnlagen(fließwege, rWertVorgabe);
      }

      protected override IZirkulationsAnlage CreateZirkulationsAnlage(IThermischerErzeugerMitZirkulation wärmeErzeuger, IEnumerable<IFluidFließweg> fließwege, IZirkulationsKreis[] zirkulationsKreise, ref int hydraulischesNetzCounter, RWert rWertVorgabe)
      {
         // Pumps are validated before any network is built. The counter is passed by ref, so
         // network numbering carries on across plants.
         ValidierePumpenInZirkulationskreisen(zirkulationsKreise);
         IHydraulischesNetz[] hydraulischeNetzes = ErzeugeHydraulischeNetze(zirkulationsKreise, ref hydraulischesNetzCounter).ToArray();
         // The cast throws if the generator does not implement
         // IThermischeEnergieErzeugerMitZirkulation.
         return new TrinkwasserZirkulationsAnlage((IThermischeEnergieErzeugerMitZirkulation)wärmeErzeuger, fließwege, hydraulischeNetzes, rWertVorgabe);
      }

      /// <summary>
      /// Any return medium other than the cold-water circulation yields the hot-water message; only
      /// a cold-water circulation return yields the cold-water message.
      /// </summary>
      protected override DitaText ErzeugeFehlenderVorlaufFließwegFehlermeldung()
      {
         if (RücklaufMedium != Medium.KaltwasserZirkulation)
         {
            return DitaTextFactory.EsKannKeinWarmwasserZirkulationsKreisGebildetWerden();
         }
         return DitaTextFactory.EsKannKeinKaltwasserZirkulationsKreisGebildetWerden();
      }

      protected override void BestimmeVorUndRücklaufTeilstrecken(IFluidSammelFließweg rücklaufFließweg, IFluidFließweg kürzesterVorlaufFließweg, out FluidTeilstrecke[] rücklaufTeilstreckenInFließrichtung, out FluidTeilstrecke[] vorlaufTeilstrecken)
      {
         // Cold-water flow with cold-water circulation return is the cooler case: forward sections run from the
         // first section with an incoming cooler connection, followed by the cooler connection
         // sections.
         if (VorlaufMedium == Medium.PWC && RücklaufMedium == Medium.KaltwasserZirkulation)
         {
            // The helper's return value becomes the first local and its out array the second. Both
            // are null when no circulating forward section has an incoming cooler connection, and
            // that case throws below.
            FluidTeilstrecke[] gültigeVorlaufBisKühlerRücklaufTeilstrecken = BestimmeVorlaufUndKühlerVerbindungsTeilstrecken(kürzesterVorlaufFließweg, out FluidTeilstrecke[] kühlerVerbindungsTeilstrecken);
            if (gültigeVorlaufBisKühlerRücklaufTeilstrecken == null || kühlerVerbindungsTeilstrecken == null)
            {
               throw new InvalidFließwegException(kürzesterVorlaufFließweg, DitaTextFactory.FliesswegFalschInPwccEingebunden());
            }

            FluidTeilstrecke ersteVorlaufTeilstrecke = gültigeVorlaufBisKühlerRücklaufTeilstrecken.First();
            ITeilstreckenNode gesuchterNode;
            // Single throws unless the first section holds exactly one KaltwasserKühler. If the
            // cooler's PwcAusgang holds the section's exit at its end node, the walk starts there,
            // otherwise at the start node.
            if (ersteVorlaufTeilstrecke.Bauteile.OfType<KaltwasserKühler>().Single().PwcAusgang.Anschlüsse.Contains(ersteVorlaufTeilstrecke.AusgangVonBauteilAnEndNode))
            {
               gesuchterNode = ersteVorlaufTeilstrecke.EndNode;
            }
            else
            {
               gesuchterNode = ersteVorlaufTeilstrecke.StartNode;
            }

            // Each section gets its flow direction set in the return medium's data by matching the
            // current node. Example: a walk starting at n2 over a section n1→n2 sets end-to-start
            // and moves on to n1; the next section, starting at n1, is then set start-to-end.
            foreach (FluidTeilstrecke gültigeVorlaufTeilstrecke in gültigeVorlaufBisKühlerRücklaufTeilstrecken)
            {
               ITeilstreckenDatenDesBetriebsFalls ts = gültigeVorlaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFallsForMedium(RücklaufMedium);
               if (gültigeVorlaufTeilstrecke.EndNode == gesuchterNode)
               {
                  ts.Fließrichtung = Fließrichtung.VonEndeNachStart;
                  gesuchterNode = gültigeVorlaufTeilstrecke.StartNode;
               }
               else
               {
                  ts.Fließrichtung = Fließrichtung.VonStartNachEnde;
                  gesuchterNode = gültigeVorlaufTeilstrecke.EndNode;
               }
            }

            vorlaufTeilstrecken = gültigeVorlaufBisKühlerRücklaufTeilstrecken.Concat(kühlerVerbindungsTeilstrecken).ToArray();
            // The return path is reversed into flow direction and the first array's sections are
            // removed. Except also drops duplicates.
            rücklaufTeilstreckenInFließrichtung = rücklaufFließweg.Teilstrecken.Reverse().Except(gültigeVorlaufBisKühlerRücklaufTeilstrecken).ToArray();
         }
         else
         {
            base.BestimmeVorUndRücklaufTeilstrecken(rücklaufFließweg, kürzesterVorlaufFließweg, out rücklaufTeilstreckenInFließrichtung, out vorlaufTeilstrecken);
         }
      }

      private FluidTeilstrecke[] BestimmeVorlaufUndKühlerVerbindungsTeilstrecken(IFluidFließweg kürzesterVorlaufFließweg, out FluidTeilstrecke[] gültigeVorlaufTeilstrecken)
      {
         gültigeVorlaufTeilstrecken = null;
         // Only circulating sections of the forward medium are kept, in path order. The first one
         // with an incoming cooler connection decides the result, and SkipWhile keeps that section
         // and all after it.
         FluidTeilstrecke[] vorlaufKaltwasserTeilstrecken = kürzesterVorlaufFließweg.Teilstrecken.Where(ts => ts.IstZirkulierend && ts.Medium == VorlaufMedium).ToArray();
         foreach (FluidTeilstrecke möglicheAnfangsTeilstrecke in vorlaufKaltwasserTeilstrecken)
         {
            IEnumerable<Teilstrecke> eingehendeKaltwasserKühlerVerbindung = KaltwasserKühlerUtils.TryGetEingehendeKaltwasserKühlerVerbindung(möglicheAnfangsTeilstrecke);
            if (eingehendeKaltwasserKühlerVerbindung != null)
            {
               FluidTeilstrecke[] kühlerVerbindungsTeilstrecken = eingehendeKaltwasserKühlerVerbindung.Cast<FluidTeilstrecke>().ToArray();
               gültigeVorlaufTeilstrecken = vorlaufKaltwasserTeilstrecken.SkipWhile(ts => ts != möglicheAnfangsTeilstrecke).ToArray();
               return kühlerVerbindungsTeilstrecken;
            }
         }

         return null;
      }

      protected override IZirkulationsKreis CreateZirkulationsKreis(IEnumerable<FluidTeilstrecke> vorlauf, IEnumerable<FluidTeilstrecke> ringVorlauf, IEnumerable<FluidTeilstrecke> rücklauf, IFluidFließweg kürzesterVorlaufFließweg, IFluidSammelFließweg rücklaufFließweg)
      {
         return new TrinkwasserZirkulationsKreis(vorlauf, ringVorlauf, rücklauf, rücklaufFließweg);
      }

      protected override void SetzeByPassTeilstrecken(IEnumerable<IZirkulationsKreis> zirkulationsKreise)
      {
         zirkulationsKreise = zirkulationsKreise.ToArray();
         foreach (IZirkulationsKreis zirkulationsKreis in zirkulationsKreise)
         {
            // Except works on the materialized array. Without the ToArray above, each query would
            // enumerate the caller's sequence again.
            IEnumerable<IZirkulationsKreis> restlicheZirkulationsKreise = zirkulationsKreise.Except(new[] { zirkulationsKreis });
            IEnumerable<FluidTeilstrecke> restlicheVorlaufTeilstrecken = restlicheZirkulationsKreise.SelectMany(kr => kr.Vorlauf);
            // A circuit counts as a bypass candidate when every one of its forward sections also
            // lies in another circuit's forward path. A single circuit with a non-empty forward
            // path never qualifies, but an empty forward path satisfies All.
            if (zirkulationsKreis.Vorlauf.All(ts => restlicheVorlaufTeilstrecken.Contains(ts)))
            {
               List<Teilstrecke> bypass = new List<Teilstrecke>();
               // Return sections are collected from the start up to and including the first one
               // that feeds a section with more than one incoming section, which is where flows
               // merge.
               foreach (FluidTeilstrecke fw in zirkulationsKreis.Rücklauf)
               {
                  bypass.Add(fw);
                  if (fw.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsBetriebsFall).AbgehendeTeilstrecken.Any(n => n.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsBetriebsFall).EingehendeTeilstrecken.Count() > 1))
                  {
                     break;
                  }
               }
               foreach (Teilstrecke fw in bypass)
               {
                  // The flag is written to the design-case drinking-water data, not to the
                  // circulation case's data that was used for the merge test.
                  fw.AuslegungsFall.GetTrinkwasserDaten().IstBypass = true;
               }
            }
         }
      }

      protected override void AddTeilstrecken(List<FluidTeilstrecke> ringVorlaufTeilstreckenBisRücklaufAnfang, FluidTeilstrecke teilstrecke)
      {
         // A ring line's through-section is replaced by all sections of that ring line.
         if (_ringleitungsDictionary.ContainsKey(teilstrecke))
         {
            ringVorlaufTeilstreckenBisRücklaufAnfang.AddRange(_ringleitungsDictionary[teilstrecke].Teilstrecken);
         }
         else
         {
            base.AddTeilstrecken(ringVorlaufTeilstreckenBisRücklaufAnfang, teilstrecke);
         }
      }
   }
}
