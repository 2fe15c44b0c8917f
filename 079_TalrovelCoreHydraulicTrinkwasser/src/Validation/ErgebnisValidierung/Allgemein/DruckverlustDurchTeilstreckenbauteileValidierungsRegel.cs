/*
 * Checks a finished drinking-water design for components inside pipe sections whose pressure loss
 * is too high, and yields one warning per offending component. For every flow path and each of its
 * sections, it picks the operating-case data that the path uses for pressure-loss calculation.
 * Fittings with a zeta value get their loss recomputed from that case's volume flow, the section's
 * design temperature, the pipe's inner diameter and the flow direction. Branch segments instead
 * take their loss from the values already stored in the case's drinking-water data. Both hit lists
 * are deduplicated, joined, and turned into warning messages that point at the component's main
 * part.
 */
#region Using

using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Messages.Services;

#endregion

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Allgemein
{
    /// <summary>
    /// A stateless rule: it holds only the title and description passed to ServiceRule, so one
    /// instance can validate any number of results.
    /// </summary>
    public class DruckverlustDurchTeilstreckenbauteileValidierungsRegel : ServiceRule
                                                                        , ITrinkwasserResultValidationRule
    {
        #region Constructor

        /// <summary>
        /// The German title and description go to the base class unchanged and are the rule's
        /// user-visible name and explanation.
        /// </summary>
        public DruckverlustDurchTeilstreckenbauteileValidierungsRegel()
            : base(
                   "Druckverlust durch Teilstreckenbauteile",
                   "Für Bauteile innerhalb einer Teilstrecke, deren Druckverlust den eingestellten Maximalwert übersteigt, wird eine Warnung ausgegeben."
            )
        { }

        #endregion

        #region IResultValidationRule<TrinkwasserOptionen> Member

        /// <summary>
        /// Because this is an iterator method, nothing runs when it is called. The cast, both
        /// queries and the message creation all happen on the first enumeration, so a failing cast
        /// also surfaces there.
        /// </summary>
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen berechnungsOptions)
        {
            // Only results that implement ITrinkwasserAuslegungsErgebnis are accepted; any other
            // result throws InvalidCastException during enumeration.
            var ergebnis = (ITrinkwasserAuslegungsErgebnis) auslegungsErgebnis;
            // The single limit read from the minimum-pressure options applies to fittings and
            // branch segments alike, and every comparison is made in hPa.
            var mindestDruckOptionen = berechnungsOptions.MindestdruckOptionen;

            // A section reached by several flow paths is visited once per path, each time with
            // that path's operating case, so the same fitting can be evaluated more than once.
            // Only EinbauteilMitZetaWert items are checked; other parts of the section are ignored
            // here. The comparison is strict: with a 100 hPa limit, a loss of exactly 100 hPa
            // gives no warning, while 100.1 hPa does. Distinct compares the anonymous objects by
            // Druck, Bauteil and BauteilName through each property's Equals. Repeats from
            // different paths therefore collapse only when all three values match.
            var validaionErgebnisse = ergebnis.Fließwege.SelectMany(fw => fw.Teilstrecken, (fw, ts) => new {fw, ts})
                                              .Select(a => new {a, teilstreckenDatenDesBetriebsfalls = a.fw.GetBetriebsFallFürDruckVerlustBerechnung(a.ts)})
                                              .SelectMany(a => a.a.ts.Einbauteile.OfType<EinbauteilMitZetaWert>(),
                                                          (a, einbauteil) => new {a, einbauteil})
                                              .Select(a => new
                                                  {
                                                      a, druck = a.einbauteil.BerechneDruckverlust(Wasser.Fluid,
                                                                                                   a.a.teilstreckenDatenDesBetriebsfalls
                                                                                                    .GetTrinkwasserDaten()
                                                                                                    .Volumenstrom.Value,
                                                                                                   a.a.a.ts.AuslegungsTemperatur.Value,
                                                                                                   a.a.a.ts.Rohr.Innendurchmesser,
                                                                                                   a.a.teilstreckenDatenDesBetriebsfalls.Fließrichtung)
                                                  })
                                              .Where(a => a.druck.InHPa
                                                           > mindestDruckOptionen.DruckverlustDurchTeilstreckenbauteile.InHPa)
                                              .Select(a => new
                                                  {
                                                      Druck = a.druck, Bauteil = a.a.einbauteil.HauptBauteil,
                                                      BauteilName = a.a.einbauteil.DisplayName
                                                  })
                                              .Distinct().ToArray();

            // The filter and projection for branch segments mirror those for fittings, but the
            // loss is looked up from the case data rather than computed. The displayed name is
            // built from the connection situation stored in the same case. As a result, one
            // segment seen under different cases can produce differing names or losses and be
            // reported once for each.
            var validaionErgebnisseVerzweigungsSegmente = ergebnis.Fließwege.SelectMany(fw => fw.Teilstrecken, (fw, ts) => new {fw, ts})
                                                                  .Select(a => new
                                                                              {
                                                                                  a,
                                                                                  teilstreckenDatenDesBetriebsfalls
                                                                                       = a.fw.GetBetriebsFallFürDruckVerlustBerechnung(a.ts)
                                                                              })
                                                                  .SelectMany(a => a.a.ts.Einbauteile
                                                                                    .OfType<VerzweigungsSegment>(),
                                                                              (a, verzweigungsSegment) => new
                                                                                                          {
                                                                                                              a,
                                                                                                              verzweigungsSegment
                                                                                                          })
                                                                  .Select(a => new
                                                                              {
                                                                                  a,
                                                                                  druck
                                                                                      = a.a.teilstreckenDatenDesBetriebsfalls.GetTrinkwasserDaten()
                                                                                         .TryGetDruckVerlustVonVerzweigungsSegment(a
                                                                                                                                   .verzweigungsSegment)
                                                                              })
                                                                  .Where(a => a.druck.InHPa
                                                                              > mindestDruckOptionen
                                                                                 .DruckverlustDurchTeilstreckenbauteile.InHPa)
                                                                  .Select(a => new
                                                                              {
                                                                                  Druck = a.druck,
                                                                                  Bauteil = a.a.verzweigungsSegment.HauptBauteil,
                                                                                  BauteilName
                                                                                      = a.a.verzweigungsSegment.GetBeschreibung(a.a.a.teilstreckenDatenDesBetriebsfalls
                                                                                                                                 .GetVerzweigungsSegmentDaten(a.a.verzweigungsSegment)
                                                                                                                                 .AnschlussSituation)
                                                                              })
                                                                  .Distinct().ToArray();

            // The two arrays can be concatenated because both projections declare Druck, Bauteil
            // and BauteilName with the same names, order and types, which makes them a single
            // anonymous type. Fitting warnings are yielded before branch-segment warnings.
            foreach (var a in validaionErgebnisse.Concat(validaionErgebnisseVerzweigungsSegmente)) {
                var bauteil = a.Bauteil;
                // The actual loss is formatted with the same hPa display method as the limit, so
                // the two numbers in the message are directly comparable.
                var druck = a.Druck.GetGlobalDisplayStringInHPa();

                // Each hit becomes an InvalidBauteilException on the main component, with a text
                // built from the limit first and the measured loss second. It is emitted at
                // Warning level, so it does not count as an error.
                yield return MessageFactory.CreateMessage(
                    new InvalidBauteilException(bauteil,
                                                DitaTextFactory.DruckverlustDurchTeilstreckenbauteile(
                                                    mindestDruckOptionen.DruckverlustDurchTeilstreckenbauteile.GetGlobalDisplayStringInHPa(),
                                                    druck),
                                                null)
                        {
                            // The flagged component is not offered for deletion from this message;
                            // instead, the flags ask for the view of the section's components to
                            // be shown.
                            CanDeleteBauteil = false,
                            ShowTeilstreckenBauteileToolView = true
                        },
                    MessageLevel.Warning);
            }
        }

        #endregion
    }
}
