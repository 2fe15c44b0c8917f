/*
 * Computes the rainwater discharge and the emergency-drainage minimum capacity for pipe sections
 * by walking upstream from the first section of each flow path. It first checks that the rain
 * intensities needed by the roof, emergency and yard drains found in the flow paths are
 * configured. It stops at the first failed check and records an error in the shared message
 * collection. It then runs two separate recursive passes, one for rainwater and mixed-water paths
 * and one for emergency paths, and each pass has its own visited set. Results are written in place
 * into each section's result object from AuslegungsFall.GetAbwasserDaten(), and a downstream
 * section sums its upstream sections only after recursing into them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung
{
   /// <summary>
   /// Reports problems by adding them to the message collection and returning false; the only error
   /// thrown instead is a Regenspendenwechsel with more than one input.
   /// </summary>
   public class RegenwasserAbflussBerechnungsService
   {
      /// <summary>
      /// Receives every error this service reports; after a false result, callers find the reason
      /// here.
      /// </summary>
      private readonly IMessageCollection _messageCollection;

      public RegenwasserAbflussBerechnungsService(IMessageCollection messageCollection)
      {
         _messageCollection = messageCollection;
      }

      /// <summary>
      /// Returns true only if all three validations pass and every start section in both passes
      /// succeeds; a failing start section does not stop the others, so errors from several
      /// branches can accumulate.
      /// </summary>
      public bool BerechneRegenwasserAbfluss(
         IEnumerable<IAbwasserFließweg> abwasserFließwege,
         RegenwasserOptionen regenwasserOptionen,
         IEnumerable<Teilstrecke> teilstrecken,
         IEnumerable<Entwässerungsfläche> entwässerungsflächen)
      {
         // Reuses the inputs if they are already arrays, otherwise materialises them once so the
         // recursive passes do not re-enumerate them.
         Teilstrecke[] teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
         Entwässerungsfläche[] entwässerungsflächenArray = entwässerungsflächen as Entwässerungsfläche[] ?? entwässerungsflächen.ToArray();
         var abwasserFließwegeArray = abwasserFließwege as IAbwasserFließweg[] ?? abwasserFließwege.ToArray();

         //Plausibilisierung der Regenspenden auf Entwässerungsabläufen (Dachablauf, Hofablauf)
         var dachabläufe = abwasserFließwegeArray.SelectMany(fw => fw.Bauteile.OfType<Dachablauf>()).Distinct().ToArray();
         var notabläufe = abwasserFließwegeArray.SelectMany(fw => fw.Bauteile.OfType<Notablauf>()).Distinct().ToArray();
         var hofabläufe = abwasserFließwegeArray.SelectMany(fw => fw.Bauteile.OfType<Hofablauf>()).Distinct().ToArray();

         //Prüfung Dachablauf
         if (!ValidiereRegenspende(dachabläufe, regenwasserOptionen)) 
         {
            var exception = new UngültigeRegenspendeException(DitaTextFactory.AW_KeineRegenspendeDachAblaeufe());
            _messageCollection.Add(exception, MessageLevel.Error);
            return false;
         }

         //Prüfung auf Regenspende von Notentwässerung
         if (!ValidiereRegenspendeNotentwässerung(notabläufe, regenwasserOptionen, out DitaText ditaErrorText))
         {
            var regenspendeNotablaufException = new UngültigeRegenspendeException(ditaErrorText);
            _messageCollection.Add(regenspendeNotablaufException, MessageLevel.Error);
            return false;
         }

         //Prüfung auf Regenspende von Hofablauf
         if (!ValidiereRegenspende(hofabläufe, regenwasserOptionen))
         {
            var exception = new UngültigeRegenspendeException(DitaTextFactory.AW_KeineRegenspendeHofAblaeufe());
            _messageCollection.Add(exception, MessageLevel.Error);
            return false;
         }

         // No error so far
         var berechnungErfolgreich = true;

         //Berechne Regenwasserabfluss
         AbwasserTeilstrecke[] regenwasserEmpfängerTeilstrecke = abwasserFließwegeArray
            .Where(fw => fw.Medium == Medium.Regenwasser || fw.Medium==Medium.Mischwasser)
            .Select(fw => fw.Teilstrecken.First()) //Für Fließwege ist die Eingangsteilstrecke bereits bekannt)
            .Distinct()
            .ToArray();

         //Berechne Regenwasserabfluss von den Eingangsteilstrecken der jeweiligen Fließwege
         //Dabei alle Teilstrecken die von Abwasserfließwegen bereits besucht werden rauskicken
         var bereitsBesuchteTeilstrecken = new HashSet<Teilstrecke>();

         foreach (AbwasserTeilstrecke teilstrecke in regenwasserEmpfängerTeilstrecke)
         {
            // A failure only clears the flag, so the remaining start sections are still computed.
            if (!BerechneRegenwasserabfluss(teilstrecke, regenwasserOptionen, teilstreckenArray, entwässerungsflächenArray, bereitsBesuchteTeilstrecken))
               berechnungErfolgreich = false;
         }

         // The emergency pass uses a fresh visited set, so sections already handled in the
         // rainwater pass are visited again to compute Qnot.
         AbwasserTeilstrecke[] notentwässerungsEmpfangendeTeilstrecken = abwasserFließwegeArray
            .Where(fw => fw.Medium == Medium.NotEntwässerung || fw.Medium == Medium.MischNotWasser)
            .Select(fw => fw.Teilstrecken.First()) //Für Fließwege ist die Eingangsteilstrecke bereits bekannt)
            .Distinct()
            .ToArray();

         // Berechne Regenwasserabfluss von den Eingangsteilstrecken der jeweiligen Fließwege
         // Dabei alle Teilstrecken die von Abwasserfließwegen bereits besucht werden rauskicken
         var bereitsBesuchteNotentwässerungsTeilstrecken = new HashSet<Teilstrecke>();

         foreach (AbwasserTeilstrecke teilstrecke in notentwässerungsEmpfangendeTeilstrecken)
         {
            if (!BerechneRegenwasserabflussNotentwässerung(teilstrecke, regenwasserOptionen, teilstreckenArray, entwässerungsflächenArray, bereitsBesuchteNotentwässerungsTeilstrecken))
               berechnungErfolgreich = false;
         }

         return berechnungErfolgreich;
      }

      /// <summary>
      /// Without roof drains the result is true whatever the options are; otherwise the Dachfläche
      /// intensity must be positive, and a missing intensity counts as zero and fails.
      /// </summary>
      private bool ValidiereRegenspende(Dachablauf[] dachabläufe, RegenwasserOptionen regenwasserOptionen)
      {
         // Skip the validation when there are no drains
         if (!dachabläufe.Any())
            return true;

         if (regenwasserOptionen == null)
            return false;

         Regenspende regenspendenDachfläche = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Dachfläche) ?? Regenspende.Zero;

         return regenspendenDachfläche.InLtrProSekHa > 0;
      }

      /// <summary>
      /// Same rule as for roof drains, but for yard drains against the Freifläche intensity.
      /// </summary>
      private bool ValidiereRegenspende(Hofablauf[] hofabläufe, RegenwasserOptionen regenwasserOptionen)
      {
         // Skip the validation when there are no drains
         if (!hofabläufe.Any())
            return true;

         if (regenwasserOptionen == null)
            return false;

         Regenspende regenspendenFreiFläche = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Freifläche) ?? Regenspende.Zero;

         return regenspendenFreiFläche.InLtrProSekHa > 0;
      }

      /// <summary>
      /// If every emergency drain has extra protection, only a positive Notentwässerung intensity
      /// is required; otherwise both intensities must be positive and the emergency one must exceed
      /// the roof one, e.g. 300 minus 200 l/(s·ha) leaves 100 and passes, while 200 minus 200
      /// leaves 0 and fails.
      /// </summary>
      private bool ValidiereRegenspendeNotentwässerung(Notablauf[] notabläufe, RegenwasserOptionen regenwasserOptionen, out DitaText ditaErrorText)
      {
         // The out text starts as the roof-drain message and is only replaced in the too-small
         // case, so a missing options object and non-positive intensities report this default
         // text.
         ditaErrorText = DitaTextFactory.AW_KeineRegenspendeDachAblaeufe();

         // Skip the validation when there are no drains
         if (!notabläufe.Any())
            return true;

         if (regenwasserOptionen == null)
            return false;

         // All is evaluated over a non-empty array here, because the empty case has already
         // returned.
         bool hatAlleNotentwässerungExtraSchutz = notabläufe.All(n => HatExtraSchutz(n, regenwasserOptionen));
         Regenspende regenspendenNotablauf = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Notentwässerung) ?? Regenspende.Zero;

         if (hatAlleNotentwässerungExtraSchutz)
            return regenspendenNotablauf.InLtrProSekHa > 0;

         Regenspende regenspendenDach = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Dachfläche) ?? Regenspende.Zero;

         if (regenspendenDach.InLtrProSekHa <= 0 || regenspendenNotablauf.InLtrProSekHa <= 0)
            return false;

         Regenspende regenspendeRemaining = regenspendenNotablauf - regenspendenDach;

         if (regenspendeRemaining.InLtrProSekHa > 0)
            return true;

         ditaErrorText = DitaTextFactory.AW_RegenspendeNotentwässerungZuKlein();
         return false;
      }

      /// <summary>
      /// A value set on the drain itself overrides the global option; only a null drain value falls
      /// back to RegenwasserOptionen.IstNotentwässerungsSchutz.
      /// </summary>
      private bool HatExtraSchutz(Notablauf notablauf, RegenwasserOptionen regenwasserOptionen)
      {
         return notablauf.Merkmale.IstNotentwässerungsSchutz == null
                   ? regenwasserOptionen.IstNotentwässerungsSchutz
                   : notablauf.Merkmale.IstNotentwässerungsSchutz.Value;
      }


      /// <summary>
      /// Marks the section as visited before computing it, so a later visit returns true without
      /// recomputing. A drain on the section sets its own discharge from its area. Otherwise an
      /// AnschlussteilRw supplies a connection value. Otherwise the incoming sections are summed
      /// first, and a retention space may then replace that sum.
      /// </summary>
      private bool BerechneRegenwasserabfluss(AbwasserTeilstrecke teilstrecke, RegenwasserOptionen regenwasserOptionen, Teilstrecke[] teilstrecken, Entwässerungsfläche[] entwässerungsflächen, HashSet<Teilstrecke> bereitsBesuchteTeilstrecken)
      {

         if (bereitsBesuchteTeilstrecken.Contains(teilstrecke))
            return true;

         bereitsBesuchteTeilstrecken.Add(teilstrecke);

         var daten = ((Teilstrecke)teilstrecke).AuslegungsFall.GetAbwasserDaten();

         // SingleOrDefault throws if a section holds two roof drains or two yard drains; a roof
         // drain takes precedence over a yard drain, and the cast gives both operands of ?? a
         // common type.
         Entwässerungsablauf entwässerunsAblauf = teilstrecke.Einbauteile.OfType<Dachablauf>().SingleOrDefault()
                                                   ?? (Entwässerungsablauf)teilstrecke.Einbauteile.OfType<Hofablauf>().SingleOrDefault();

         if (entwässerunsAblauf is not null)
         {
	         if (!BerechneAbflussVonEntwässerungsablauf(entwässerunsAblauf, regenwasserOptionen, teilstrecken,
		         entwässerungsflächen, daten))
		         return false;
         }
         else
         {
	         var anschlussteilRw = teilstrecke.Einbauteile.OfType<AnschlussteilRw>().SingleOrDefault();
	         if (anschlussteilRw is not null)
	         {
		         BerechneAbflussVonAnschlussteil(anschlussteilRw, regenwasserOptionen, daten);
	         }
	         else
	         {
		         //Berechnet von einer Leitung einen eingehenden Abfluss
		         if (!BerechneEingehendenAbfluss(teilstrecke, regenwasserOptionen, teilstrecken, entwässerungsflächen,
			         bereitsBesuchteTeilstrecken))
			         return false;

		         // The retention check runs after the incoming sum, so its throttled discharge
		         // overwrites that sum; the upstream recursion is still needed so the upstream
		         // sections get their own results.
		         var regenrückhalteraum = teilstrecke.Einbauteile.OfType<Regenrückhalteraum>().SingleOrDefault();
		         if (regenrückhalteraum is not null)
		         {
			         BerechneAbflussVonRegenrückhalteraum(regenrückhalteraum, regenwasserOptionen, daten);
		         }
	         }
         }
         return true;
      }

      /// <summary>
      /// UpdateFlächeUndSollAbfluss has to run first because the validation reads the area and set
      /// discharge it computes; validation fails when RegenwasserSollAbfluss is null, so .Value
      /// below is only reached when a value is present.
      /// </summary>
      private bool BerechneAbflussVonEntwässerungsablauf(Entwässerungsablauf ablauf, RegenwasserOptionen regenwasserOptionen, Teilstrecke[] teilstrecken, Entwässerungsfläche[] entwässerungsflächen, AbwasserTeilstreckenErgebnis teilstreckenDaten)
      {
         ablauf.UpdateFlächeUndSollAbfluss(teilstrecken, entwässerungsflächen, regenwasserOptionen);

         if (!IsValidEntwässerungsablauf(ablauf, entwässerungsflächen))
            return false;

         teilstreckenDaten.RegenwasserabflussQr = ablauf.RegenwasserSollAbfluss.Value;

         // Roof drains record the Dachfläche rain information; every other drain type, here yard
         // drains, records the Freifläche information.
         if (ablauf is Dachablauf)
         {
            teilstreckenDaten.RegenspendenInfo = regenwasserOptionen.RegenspendenInfos.TryGetRegenspendenInfo(regenwasserOptionen.Dachfläche);
         }
         else
         {
            teilstreckenDaten.RegenspendenInfo = regenwasserOptionen.RegenspendenInfos.TryGetRegenspendenInfo(regenwasserOptionen.Freifläche);
         }
         return true;
      }

      private void BerechneAbflussVonRegenrückhalteraum(Regenrückhalteraum regenrückhalteraum, RegenwasserOptionen regenwasserOptionen, AbwasserTeilstreckenErgebnis teilstreckenDaten)
      {
	      // The discharge is the throttle output taken from the retention space's own result, and
	      // the information recorded with it is that of Freifläche.
	      teilstreckenDaten.RegenwasserabflussQr = regenrückhalteraum.Ergebnis.Drosselabfluss;
	      teilstreckenDaten.RegenspendenInfo =
		      regenwasserOptionen.RegenspendenInfos.TryGetRegenspendenInfo(regenwasserOptionen.Freifläche);
      }

      private void BerechneAbflussVonAnschlussteil(AnschlussteilRw anschlussteil, RegenwasserOptionen regenwasserOptionen, AbwasserTeilstreckenErgebnis teilstreckenDaten)
      {
	      // A connection part uses its connection value directly as discharge and records the
	      // Dachfläche information.
	      teilstreckenDaten.RegenwasserabflussQr = anschlussteil.GetAnschlussWert();
	      teilstreckenDaten.RegenspendenInfo = regenwasserOptionen.RegenspendenInfos.TryGetRegenspendenInfo(regenwasserOptionen.Dachfläche);

      }

      /// <summary>
      /// Computes every incoming collecting section before combining them, and aborts on the first
      /// upstream failure.
      /// </summary>
      private bool BerechneEingehendenAbfluss(AbwasserTeilstrecke teilstrecke, RegenwasserOptionen regenwasserOptionen, Teilstrecke[] teilstrecken,
         Entwässerungsfläche[] entwässerungsflächen, HashSet<Teilstrecke> bereitsBesuchteTeilstrecken)
      {
         var betriebsfallSchachtberechnung = ((Teilstrecke)teilstrecke).AuslegungsFall.GetAbwasserDaten();

         // Only incoming sections whose medium counts as a collecting medium take part; Cast
         // expects each of them to be an AbwasserTeilstrecke.
         var abwasserTeilstrecken = ((Teilstrecke)teilstrecke).AuslegungsFall.EingehendeTeilstrecken
            .Where(ts => ts.Medium.IstAbwasserSammelMedium())
            .Cast<AbwasserTeilstrecke>()
            .ToArray();
         foreach (AbwasserTeilstrecke abwasserTeilstrecke in abwasserTeilstrecken) {
	         if (!BerechneRegenwasserabfluss(abwasserTeilstrecke, regenwasserOptionen, teilstrecken, entwässerungsflächen, bereitsBesuchteTeilstrecken))
		         return false;
         }

         //Kein neuer Abfluss, wie bei der Berechnung von Schmutzwasser, sondern aufsummieren aller Zuflüsse
         //Eine Teilstrecke kann mehrere Zuflüsse haben

         //Im Bereich des Regenspendenwechsels hat nur die Fließzeit / Wiederkeherzeit der kleinen Fläche Gültigkeit.
         if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung?.IsAbwasser() != true &&
             abwasserTeilstrecken.Any())
         {
            // A rain-intensity changer allows exactly one input; more than one is thrown as an
            // exception instead of being added to the message collection.
            var regenspendenwechsel = teilstrecke.Bauteile.OfType<Regenspendenwechsel>().SingleOrDefault();

            if (regenspendenwechsel != null)
            {
               if (abwasserTeilstrecken.Length > 1)
                  throw new InvalidTeilstreckenException(abwasserTeilstrecken, DitaTextFactory.AW_RegenspendeNur1Eingang());

               var eingangsTeilstrecke = abwasserTeilstrecken.Single();
               var eingehenderBetriebsfallSchachtberechnung = ((Teilstrecke)eingangsTeilstrecke).AuslegungsFall.GetAbwasserDaten();

               // The outgoing intensity is always taken from Freifläche, and zero is used if none
               // is configured.
               Regenspende ausgehendeRegenspende = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Freifläche) ?? Regenspende.Zero;
               // With known input information, the incoming Qr is converted from the input
               // intensity to the outgoing one; without it, Qr passes through unchanged and the
               // input is recorded as a Freifläche event.
               if (eingehenderBetriebsfallSchachtberechnung.RegenspendenInfo != null)
               {
                  regenspendenwechsel.RegenereignisEingang = new Regenereignis(eingehenderBetriebsfallSchachtberechnung.RegenspendenInfo.RegendauerInMinuten,
                     eingehenderBetriebsfallSchachtberechnung.RegenspendenInfo.Jährlichkeit);
                  regenspendenwechsel.RegenspendeEingang = eingehenderBetriebsfallSchachtberechnung.RegenspendenInfo.Regenspende;
                  regenspendenwechsel.VolumenstromEingang = eingehenderBetriebsfallSchachtberechnung.RegenwasserabflussQr;

                  betriebsfallSchachtberechnung.RegenwasserabflussQr = RegenwasserOptionsExtensions.KonvertiereRegenwasserabfluss(eingehenderBetriebsfallSchachtberechnung.RegenwasserabflussQr,
                     eingehenderBetriebsfallSchachtberechnung.RegenspendenInfo.Regenspende, ausgehendeRegenspende);
               }
               else
               {
                  regenspendenwechsel.RegenereignisEingang = new Regenereignis(regenwasserOptionen.Freifläche.RegendauerInMinuten,
                     regenwasserOptionen.Freifläche.WiederkehrZeitInJahren);
                  regenspendenwechsel.RegenspendeEingang = ausgehendeRegenspende;
                  regenspendenwechsel.VolumenstromEingang = eingehenderBetriebsfallSchachtberechnung.RegenwasserabflussQr;

                  betriebsfallSchachtberechnung.RegenwasserabflussQr = eingehenderBetriebsfallSchachtberechnung.RegenwasserabflussQr;
               }

               // The changer's output side always records the Freifläche event, intensity and the
               // resulting Qr for this section.
               regenspendenwechsel.RegenereignisAusgang = new Regenereignis(regenwasserOptionen.Freifläche.RegendauerInMinuten,
                  regenwasserOptionen.Freifläche.WiederkehrZeitInJahren);
               regenspendenwechsel.RegenspendeAusgang = ausgehendeRegenspende;
               regenspendenwechsel.VolumenstromAusgang = betriebsfallSchachtberechnung.RegenwasserabflussQr;

               // Replacing the section's information makes downstream sections see the Freifläche
               // intensity rather than the upstream one.
               betriebsfallSchachtberechnung.RegenspendenInfo = new RegenspendenInfo(
                  regenwasserOptionen.Freifläche.RegendauerInMinuten,
                  regenwasserOptionen.Freifläche.WiederkehrZeitInJahren,
                  ausgehendeRegenspende);
            }
            else
            {
               // Only rainwater-compatible inputs that already carry rain information take part in
               // the consistency comparison.
               AbwasserTeilstrecke[] regenwasserTeilstrecken = abwasserTeilstrecken
                  .Where(ts => ts.Medium.IstRegenwasserKompatiblesMedium() 
                               && ts.AuslegungsFall.GetAbwasserDaten()?.RegenspendenInfo != null
                  ).ToArray();

               var ersteDaten = regenwasserTeilstrecken.FirstOrDefault()?.AuslegungsFall.GetAbwasserDaten();
               var firstRegenspende = ersteDaten?.RegenspendenInfo?.Regenspende;
               // The first compared intensity is the reference; with inputs of 300 and 200
               // l/(s·ha) the difference exceeds double.Epsilon and an error is reported, while
               // 300 and 300 pass and are summed.
               if (firstRegenspende != null &&
                   regenwasserTeilstrecken.Length > 1 // there are more channels available
                   && regenwasserTeilstrecken.Any(t =>
                   Math.Abs((t.AuslegungsFall.GetAbwasserDaten()?.RegenspendenInfo?.Regenspende.InLtrProSekHa ?? 0) - firstRegenspende.Value.InLtrProSekHa) > double.Epsilon))
               {
                  _messageCollection.Add(new InvalidTeilstreckenException(regenwasserTeilstrecken, DitaTextFactory.AW_UnterschiedlicheRegenereignisse()), MessageLevel.Error);
                  return false;
               }
               
               // The sum covers all incoming collecting sections, including those left out of the
               // comparison for lacking rain information.
               betriebsfallSchachtberechnung.RegenwasserabflussQr = abwasserTeilstrecken.Sum(ts => ts.AuslegungsFall.GetAbwasserDaten().RegenwasserabflussQr);
               // Update regenspendenInfo only if this is rainwater Channel's teilstrecken
               if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
                  betriebsfallSchachtberechnung.RegenspendenInfo = ersteDaten?.RegenspendenInfo;
            }
         }

         return true;
      }

      /// <summary>
      /// When no set discharge exists, the message names the most basic missing item: no area name,
      /// then a missing or non-positive area, then only the missing set discharge.
      /// </summary>
      private bool IsValidEntwässerungsablauf(Entwässerungsablauf ablauf, IEnumerable<Entwässerungsfläche> entwässerungsflächen)
      {
         DitaText ditaText = null;

         if (ablauf.RegenwasserSollAbfluss == null)
         {
            if (string.IsNullOrEmpty(ablauf.Merkmale.Entwässerungsflächenbezeichnung))
               ditaText = DitaTextFactory.AW_DachablaufOhneDachflaeche();
            else if (ablauf.ZuEntwässerndeFläche == null || ablauf.ZuEntwässerndeFläche.Value.InM2 <= 0)
               ditaText = DitaTextFactory.AW_DachablaufOhneFlaeche();
            else
               ditaText = DitaTextFactory.AW_DachablaufOhneSollAbfluss();
         }
         if (ditaText is not null)
         {
            var dachablaufOhneSollAbfluss = new InvalidBauteilExceptionWithoutDeleteQuickFix(ablauf, ditaText);
            _messageCollection.Add(dachablaufOhneSollAbfluss, MessageLevel.Error);
            return false;
         }

         // The area-name check runs even when a set discharge exists; the name must match an
         // EindeutigeBezeichnung exactly, using ordinal string equality.
         if (!string.IsNullOrEmpty(ablauf.Merkmale.Entwässerungsflächenbezeichnung)
             && entwässerungsflächen.FirstOrDefault(df => df.EindeutigeBezeichnung == ablauf.Merkmale.Entwässerungsflächenbezeichnung) == null)
           {
              var ungültigeDachflächenReferenzKritischeMeldung = 
                 new InvalidBauteilExceptionWithoutDeleteQuickFix(ablauf, DitaTextFactory.AW_UngueltigeDachflaechenReferenz(ablauf.Merkmale.Entwässerungsflächenbezeichnung));
              
              _messageCollection.Add(ungültigeDachflächenReferenzKritischeMeldung, MessageLevel.Error);
              return false;
         }

         return true;
      }


      /// <summary>
      /// Emergency counterpart of the rainwater recursion. Every visited section gets
      /// Notentwässerung rain information. A section with an emergency drain takes Qnot from that
      /// drain, and any other section sums Qnot from its incoming collecting sections. Connection
      /// parts, retention spaces and intensity consistency play no part here.
      /// </summary>
      private bool BerechneRegenwasserabflussNotentwässerung(AbwasserTeilstrecke teilstrecke, RegenwasserOptionen regenwasserOptionen,
         Teilstrecke[] teilstrecken, Entwässerungsfläche[] entwässerungsflächen, HashSet<Teilstrecke> bereitsBesuchteTeilstrecken)
      {
         if (bereitsBesuchteTeilstrecken.Contains(teilstrecke))
            return true;

         bereitsBesuchteTeilstrecken.Add(teilstrecke);

         AbwasserTeilstreckenErgebnis daten = ((Teilstrecke)teilstrecke).AuslegungsFall.GetAbwasserDaten();
         // This is set before the drain check, so sections without an emergency drain also carry
         // the Notentwässerung event; a missing intensity is stored as zero.
         daten.RegenspendenInfo = new RegenspendenInfo(regenwasserOptionen.Notentwässerung.RegendauerInMinuten, regenwasserOptionen.Notentwässerung.WiederkehrZeitInJahren,
            regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Notentwässerung) ?? Regenspende.Zero);

         Notablauf notablauf = teilstrecke.Einbauteile.OfType<Notablauf>().SingleOrDefault();

         if (notablauf != null)
         {
            // As in the rainwater pass, the area and set discharge are updated before the
            // validation reads them.
            notablauf.UpdateFlächeUndSollAbfluss(teilstrecken, entwässerungsflächen, regenwasserOptionen);

            if (!IsValidEntwässerungsablauf(notablauf, entwässerungsflächen))
               return false;

            // The validation above fails when RegenwasserSollAbfluss is null, so .Value is only
            // reached when a value is present.
            daten.MindestabflussvermögenNotentwässerungQnot = notablauf.RegenwasserSollAbfluss.Value;
         }
         else
         {
            AbwasserTeilstrecke[] abwasserTeilstrecken = ((Teilstrecke)teilstrecke).AuslegungsFall.EingehendeTeilstrecken
               .Where(ts => ts.Medium.IstAbwasserSammelMedium())
               .Cast<AbwasserTeilstrecke>()
               .ToArray();

            foreach (AbwasserTeilstrecke abwasserTeilstrecke in abwasserTeilstrecken)
            {
               // An error further up an emergency path makes this section fail as well; the
               // messages it added remain.
               if (!BerechneRegenwasserabflussNotentwässerung(abwasserTeilstrecke, regenwasserOptionen, teilstrecken, entwässerungsflächen, bereitsBesuchteTeilstrecken))
                  return false;
            }

            // The sum runs only after all upstream sections returned true, so each summand holds a
            // value computed in this pass or, for a section visited earlier, in an earlier branch.
            daten.MindestabflussvermögenNotentwässerungQnot = abwasserTeilstrecken.Sum(ts => ts.AuslegungsFall.GetAbwasserDaten().MindestabflussvermögenNotentwässerungQnot);
         }
         return true;
      }

   }
}
