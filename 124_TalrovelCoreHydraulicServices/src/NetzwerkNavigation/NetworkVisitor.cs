/*
 * Walks a pipe network depth-first from start connections grouped by medium, calling the abstract
 * BesucheEinbauteil hook once for each newly reached component. One set of visited components is
 * shared by every medium and start connection, and it persists between runs until Clear. It serves
 * two purposes: it skips start connections already covered, and it detects loops (Masche). A
 * component reached a second time raises OnMascheDetected instead of the hook, and its successors
 * are not followed. The navigator supplies each component's opposite connection and the
 * connections linked to it. A false result from the hook stops the whole run, with
 * InitVisit/ExitVisit around the run (ExitVisit in finally) and InitSubNetVisit/ExitSubNetVisit
 * around each start connection.
 */
namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
   using Talrovel.Common.Domaintypes.Hydraulik;
   using Talrovel.Core.PipeNetwork.Model;
   using Talrovel.Core.PipeNetwork.Model.Bauteile;
   using System.Collections.Generic;
   using System.Linq;

   public abstract class NetworkVisitor
   {
      /// <summary>
      /// Membership in this set is what marks a loop; entries stay until Clear or
      /// RemoveBesuchteEinbauteile, so they also carry over from one BesucheNetzwerk call to the
      /// next.
      /// </summary>
      private readonly HashSet<Einbauteil> _besuchteEinbauteile = new HashSet<Einbauteil>();

      /// <summary>
      /// Assigned in BesucheMedium before any recursion reads it, so the recursive methods always
      /// use the navigator of the current run.
      /// </summary>
      private INetworkNavigator _networkNavigator;

      protected IPipeNetwork Netzwerk { get; private set; }

      /// <summary>
      /// Must be called before reusing an instance, otherwise components from an earlier run are
      /// skipped as start points or reported as loops.
      /// </summary>
      public void Clear()
      {
         _besuchteEinbauteile.Clear();
      }

      protected bool BesucheNetzwerk(IPipeNetwork netzwerk, INetworkNavigator networkNavigator,
         IEnumerable<MediumAnschlüsse> startAnschlüsseProMedium)
      {
         // Reset for each medium, so the result reflects only the last medium processed; with no
         // medium groups the loop never runs and false is returned.
         var ergebnis = false;

         Netzwerk = netzwerk;

         try
         {
            InitVisit();

            // The start sequence is materialised before any hook runs.
            foreach (var mediumAnschlüsse in startAnschlüsseProMedium.ToArray())
            {
               ergebnis = false;

               // Filtered once per medium, so components reached while visiting an earlier medium
               // are not started again.
               var anfangsAnschlüsse =
                  mediumAnschlüsse.Anschlüsse.Where(a => !_besuchteEinbauteile.Contains(a.Einbauteil)).ToArray();

               if (!BesucheMedium(networkNavigator, anfangsAnschlüsse, mediumAnschlüsse.Medium))
               {
                  break;
               }

               ergebnis = true;
            }
         }
         finally
         {
            ExitVisit();
         }

         return ergebnis;
      }

      private bool BesucheMedium(INetworkNavigator networkNavigator, IEnumerable<Anschluss> anfangsAnschlüsse,
         Medium medium)
      {
         var ergebnis = true;

         _networkNavigator = networkNavigator;

         foreach (var anfangsAnschluss in anfangsAnschlüsse)
         {
            // Checked again here because an earlier start connection of the same medium may
            // already have reached this component.
            if (_besuchteEinbauteile.Contains(anfangsAnschluss.Einbauteil))
            {
               continue;
            }

            ergebnis = BesucheSubNetzAbAnschluss(anfangsAnschluss, medium);
            if (!ergebnis)
            {
               break;
            }
         }

         return ergebnis;
      }

      private bool BesucheSubNetzAbAnschluss(Anschluss startAnschluss, Medium medium)
      {
         InitSubNetVisit(startAnschluss.Einbauteil, medium);

         // Wenn ein weiterer Anschluss vorhanden ist, so sind wir im Model (Start=>Ende)
         // im Anlagenaufbau wird der jeweils "gegenüberliegende" üblicherweise vor uns besucht
         // ist der Anschluss "null", so ist der Anlagenaufbau in der gleichen Richtung (Start=>Ende) 
         var zweiterAnschluss = _networkNavigator.TryNavigiereZuAnderenAnschlussVonEinbauteil(startAnschluss);
         // If the start component has no opposite connection, startAnschluss itself is treated as
         // the output and there is no input. Otherwise startAnschluss is the input and traversal
         // continues from the opposite connection.
         var ergebnis = zweiterAnschluss is null
            ? BesucheSubNetzEinbauteile(null, startAnschluss, medium)
            : BesucheSubNetzEinbauteile(startAnschluss, zweiterAnschluss, medium);

         ExitSubNetVisit(startAnschluss.Einbauteil, medium);
         return ergebnis;
      }

      /// <summary>
      /// eingangsAnschluss is where the component was entered (null at a start), and
      /// ausgangsAnschluss is its other connection. With an output, the component is visited
      /// together with its connected successors, and each successor recurses with its own opposite
      /// connection as the output. Without an output, the component is visited as an end point.
      /// </summary>
      private bool BesucheSubNetzEinbauteile(Anschluss eingangsAnschluss, Anschluss? ausgangsAnschluss,
         Medium medium)
      {
         var ergebnis = true;
         var alsAnfangsElementBesucht = false;

         if (!(ausgangsAnschluss is null))
         {
            alsAnfangsElementBesucht = true;

            // Materialised so the hook receives exactly the array that is then iterated.
            var verbundeneAnschlüsse = _networkNavigator.GetVerbundeneAnschlüsse(ausgangsAnschluss).ToArray();

            ergebnis = BesucheEinbauteilWennKeineMasche(
               new VisitedObjectInfo(Netzwerk, medium,
                  ausgangsAnschluss.Einbauteil,
                  eingangsAnschluss,
                  ausgangsAnschluss,
                  _besuchteEinbauteile,
                  verbundeneAnschlüsse),
               out var mascheErkannt);

            // Not descending after a detected loop is what keeps the recursion from cycling
            // forever.
            if (ergebnis && !mascheErkannt)
            {
               // wir besuchen auch die nachfolgenden Anschlüsse
               foreach (var anschluss in verbundeneAnschlüsse)
               {
                  // For example, a successor connection of a different, non-auto medium passes its
                  // own medium downstream, while matching or auto connections keep the current
                  // one.
                  var neuerMedium = anschluss.IstGleichesMediumOderAuto(medium) ? medium : anschluss.Medium;

                  var zweiterAnschluss = _networkNavigator.TryNavigiereZuAnderenAnschlussVonEinbauteil(anschluss);

                  ergebnis = BesucheSubNetzEinbauteile(anschluss, zweiterAnschluss, neuerMedium);

                  if (!ergebnis)
                  {
                     break;
                  }
               }
            }
         }

         // nur wenn das Bauteil nicht schon "als ausgang" besucht wurde dann wird auch dort der Visitor aufgerufen
         if (ergebnis && !alsAnfangsElementBesucht)
         {
            // Passes no successors, so the loop flag is discarded since nothing further would be
            // followed.
            ergebnis = BesucheEinbauteilWennKeineMasche(
               new VisitedObjectInfo(Netzwerk, medium,
                  eingangsAnschluss.Einbauteil,
                  eingangsAnschluss, null, _besuchteEinbauteile, Enumerable.Empty<Anschluss>()),
               out _);
         }

         return ergebnis;
      }

      /// <summary>
      /// A repeat visit returns true so traversal continues elsewhere. A first visit is recorded
      /// before the hook runs, so any path reaching the component again during the hook's subtree
      /// counts as a loop.
      /// </summary>
      private bool BesucheEinbauteilWennKeineMasche(VisitedObjectInfo arguments, out bool mascheDetected)
      {
         mascheDetected = false;
         bool ergebnis;

         if (_besuchteEinbauteile.Contains(arguments.AktuellesEinbauteil))
         {
            // Es wurde schonmal mit einem anderen Aufruf besucht
            OnMascheDetected(arguments);

            mascheDetected = true;
            ergebnis = true;
         }
         else
         {
            _besuchteEinbauteile.Add(arguments.AktuellesEinbauteil);

            ergebnis = BesucheEinbauteil(arguments);
         }

         return ergebnis;
      }

      protected abstract bool BesucheEinbauteil(VisitedObjectInfo arguments);

      /// <summary>
      /// Lets subclasses make components visitable again, so a later start or medium can traverse
      /// them anew.
      /// </summary>
      protected void RemoveBesuchteEinbauteile(IEnumerable<Einbauteil> einbauteile)
      {
         foreach (var einbauteil in einbauteile)
         {
            _besuchteEinbauteile.Remove(einbauteil);
         }
      }

      /// <summary>
      /// Callback wenn eine Masche (ein Bauteil wurde mehrfach besucht) erkannt wurde
      /// </summary>
      protected virtual void OnMascheDetected(VisitedObjectInfo arguments)
      {
      }

      /// <summary>
      /// Wird vor Beginn des Besuchs aufgerufen
      /// </summary>
      protected virtual void InitVisit()
      {
      }

      /// <summary>
      /// Wird nach dem Besuch aufgerufen
      /// </summary>
      protected virtual void ExitVisit()
      {
      }

      /// <summary>
      /// Wird vor dem Start eines Teilnetzbesuchs aufgerufen
      /// </summary>
      protected virtual void InitSubNetVisit(Einbauteil einbauteil, Medium medium)
      {
      }

      /// <summary>
      /// Wird nach dem Teilnetzbesuchs aufgerufen
      /// </summary>
      protected virtual void ExitSubNetVisit(Einbauteil einbauteil, Medium medium)
      {
      }
   }
}
