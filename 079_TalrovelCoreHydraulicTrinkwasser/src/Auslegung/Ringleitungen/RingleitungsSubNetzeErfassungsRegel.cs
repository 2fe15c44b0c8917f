/*
 * Collects, for each pipe section leaving a ring main, the chains of supply and return sections
 * that hang off it, and can extend each branch with circulation chains reached through heaters or
 * coolers on it. ErmittleSubNetze hands each outgoing section on its own to the injected chain
 * recognition rule and converts the resulting chains to drinking-water chains.
 * ErmittleSubNetzeInklusiveZirkulation builds on that result: every section of a branch is checked
 * for a heater with circulation or a cold water cooler. The partner section sharing that same
 * component at a neighbouring node then seeds a second recognition pass. Results are keyed by the
 * outgoing section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    internal class RingleitungsSubNetzeErfassungsRegel
   {
      /// <summary>
      /// Used both for the branch search and for the circulation search, in both cases with true as
      /// second argument.
      /// </summary>
      private readonly TeilstreckenKettenErkennungsRegel _teilstreckenKettenErkennungsRegel;

      public RingleitungsSubNetzeErfassungsRegel(TeilstreckenKettenErkennungsRegel teilstreckenKettenErkennungsRegel)
      {
         _teilstreckenKettenErkennungsRegel = teilstreckenKettenErkennungsRegel;
      }

      public virtual IDictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]> ErmittleSubNetze(Ringleitung ringleitung)
      {
         // The ring's own outlet section is removed so it never becomes a branch. Except also
         // yields each section only once, so the dictionary Add below never meets a duplicate key.
         var abgehendeTeilstrecken = ringleitung.ErmittleAlleAbgehendeTeilstrecken().ToArray().Except(new[] {ringleitung.AusgangsTeilstrecke}).ToArray();
         return ErmittleAbgehendeTeilstreckenKetten(abgehendeTeilstrecken);
      }

      private IDictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]> ErmittleAbgehendeTeilstreckenKetten(IEnumerable<TrinkwasserTeilstrecke> abgehendeTeilstrecken)
      {
         var subNetze = new Dictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]>();
         foreach (var teilstrecke in abgehendeTeilstrecken)
         {
            // Each outgoing section is searched separately and nothing here removes overlap, so a
            // section reachable from two branches can appear in both sub-networks.
            var netzMitAbgehendenTeilstreckenketten = _teilstreckenKettenErkennungsRegel.ErkenneVorUndRücklaufTeilstreckenKetten(new[] { teilstrecke }, true).ToArray();
            
            subNetze.Add(teilstrecke, ConvertToTrinkwasserTeilstreckenKetten(netzMitAbgehendenTeilstreckenketten).ToArray());
         }
         return subNetze;
      }

      private IEnumerable<ITrinkwasserTeilstreckenKette> ConvertToTrinkwasserTeilstreckenKetten(
         IEnumerable<ITeilstreckenKette> teilstreckenKetten)
      {
         // Cast throws InvalidCastException as soon as a section that is not a
         // TrinkwasserTeilstrecke is enumerated.
         return teilstreckenKetten.Select(tk => new TrinkwasserTeilstreckenKette(tk.Teilstrecken.Cast<TrinkwasserTeilstrecke>())).Cast<ITrinkwasserTeilstreckenKette>().ToArray();
      }

      /// <summary>
      /// Keys match ErmittleSubNetze; each value holds the branch's own chains first, followed by
      /// the circulation chains found from them.
      /// </summary>
      public virtual IDictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]> ErmittleSubNetzeInklusiveZirkulation(Ringleitung ringleitung)
      {
         var subNetze = ErmittleSubNetze(ringleitung);
         var newSubNetze = new Dictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]>();
         foreach (var subNetz in subNetze)
         {
            var newSubNetz = new List<ITrinkwasserTeilstreckenKette>(subNetz.Value);
            var zirkulationsTeilstreckenKetten = ErmittleZirkulationsTeilstreckenKetten(subNetz.Value);
            newSubNetz.AddRange(zirkulationsTeilstreckenKetten);
            
            newSubNetze.Add(subNetz.Key, newSubNetz.ToArray());
         }
         return newSubNetze;
      }

      private ITrinkwasserTeilstreckenKette[] ErmittleZirkulationsTeilstreckenKetten(ITrinkwasserTeilstreckenKette[] entnahmeKetten)
      {
         // The first Distinct checks a section shared by several chains only once. The second
         // Distinct keeps a single start point when, for example, the supply and outlet sections
         // of one heater both lead to the same circulation section.
         var zirkulationsEingangsTeilstrecken = entnahmeKetten
            .SelectMany(tk => tk.Teilstrecken).Distinct().ToArray()
            .Select(TryGetVerbundeneZirkulationsEingangsTeilstrecke)
            .Where(ts => ts != null).Distinct().ToArray();
         // A branch with no heater or cooler skips the recognition pass and gets an empty array,
         // so its chain list stays unchanged.
         if (!zirkulationsEingangsTeilstrecken.Any())
            return new ITrinkwasserTeilstreckenKette[0];

         var zirkulationsTeilstreckenKetten = _teilstreckenKettenErkennungsRegel.ErkenneVorUndRücklaufTeilstreckenKetten(
            zirkulationsEingangsTeilstrecken, true);
         return ConvertToTrinkwasserTeilstreckenKetten(zirkulationsTeilstreckenKetten).ToArray();
      }

      /// <summary>
      /// The cooler is only looked at when the heater lookup returns null, so a section carrying
      /// both yields the hot water partner.
      /// </summary>
      private TrinkwasserTeilstrecke TryGetVerbundeneZirkulationsEingangsTeilstrecke(TrinkwasserTeilstrecke teilstrecke)
      {
         var pwhc = TryGetPwhcTeilstreckeVonTrinkwasserErwärmer(teilstrecke);
         if (pwhc != null)
            return pwhc;
         return TryGetPwccTeilstreckeVonKaltwasserKühler(teilstrecke);
      }

      private TrinkwasserTeilstrecke TryGetPwhcTeilstreckeVonTrinkwasserErwärmer(TrinkwasserTeilstrecke teilstrecke)
      {
         var twe = teilstrecke.Bauteile.OfType<ITrinkwasserErwärmerMitZirkulation>().FirstOrDefault();
         if (twe == null)
            return null;

         // Searches the start node first, then the end node, for another section with medium Pwh
         // that contains the same heater instance. It returns null if neither node has one.
         return (TrinkwasserTeilstrecke) (teilstrecke.StartNode.Teilstrecken.FirstOrDefault(ts => ts != teilstrecke && ts.Medium == Medium.PWH && ts.Bauteile.Contains(twe))
                                          ?? teilstrecke.EndNode.Teilstrecken.FirstOrDefault(ts => ts != teilstrecke && ts.Medium == Medium.PWH && ts.Bauteile.Contains(twe)));
      }

      private TrinkwasserTeilstrecke TryGetPwccTeilstreckeVonKaltwasserKühler(TrinkwasserTeilstrecke teilstrecke)
      {
         var kaltwasserKühler = teilstrecke.Bauteile.OfType<KaltwasserKühler>().FirstOrDefault();
         if (kaltwasserKühler == null)
            return null;

         // Same search as for heaters, but with medium Pwc and the cooler instance.
         return (TrinkwasserTeilstrecke) (teilstrecke.StartNode.Teilstrecken.FirstOrDefault(ts => ts != teilstrecke && ts.Medium == Medium.PWC && ts.Bauteile.Contains(kaltwasserKühler))
                                          ?? teilstrecke.EndNode.Teilstrecken.FirstOrDefault(ts => ts != teilstrecke && ts.Medium == Medium.PWC && ts.Bauteile.Contains(kaltwasserKühler)));
      }
   }
}
