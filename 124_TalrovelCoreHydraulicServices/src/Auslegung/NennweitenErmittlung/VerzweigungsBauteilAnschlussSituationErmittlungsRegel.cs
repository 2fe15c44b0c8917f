/*
 * Assigns a drawn connection code, or null, to each segment of a branching component for one
 * operating case. It handles both directions: flows joining at the component at a section's inflow
 * end, and a flow splitting at the component at its outflow end. ErmittleAnschlussSituationen
 * walks the sections and, for each one, collects the partner sections on the other side of that
 * component. It then hands the segment data of up to four segments to BestimmeAnschlussSituation.
 * That method picks either the consumer-at-branch rules or the general rules, and writes each
 * segment's code through SetGezeichneteAnschlussSituation. Wiring errors are added to the message
 * collection and processing continues, while a partner section whose segment is missing or sits on
 * another component throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung
{
    /// <summary>
    /// Wird verwendet um die Anschlusssituation einer Verzweigung zu ermitteln.
    /// </summary>
    public class VerzweigungsBauteilAnschlussSituationErmittlungsRegel
    {
        /// <summary>
        /// Receives wiring errors found while assigning codes; they are added as error-level
        /// messages instead of being thrown, so the remaining sections are still processed.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// <see cref="VerzweigungsBauteilAnschlussSituationErmittlungsRegel"/>
        /// </summary>
        /// <param name="messageCollection"></param>
        public VerzweigungsBauteilAnschlussSituationErmittlungsRegel(IMessageCollection messageCollection)
        {
            // Stored as given with no null check, so a null collection only fails once an error
            // message actually has to be added.
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Legt die Anschlusssituationen von der Verzweigung abgehenden
        /// bzw. auf sie zulaufenden Verzweigungssegmente fest.
        /// </summary>
        /// <param name="teilstrecken"></param>
        /// <param name="betriebsFall"></param>
        public virtual void ErmittleAnschlussSituationen(IEnumerable<Teilstrecke> teilstrecken, BetriebsFall betriebsFall)
        {
            // Each section is mapped to its data for the given operating case; the query is lazy
            // and is enumerated once by the loop below.
            var betriebsfallTeilstrecken = teilstrecken.Select(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall));

            foreach (var teilstreckenDaten in betriebsfallTeilstrecken)
            {
                // Sections with no data for this operating case are skipped entirely.
                if (teilstreckenDaten != null)
                {
                    // Both checks run for every section, joining first and splitting second.
                    // Either returns early when its end has no usable segment or fewer than two
                    // partner sections. An InvalidOperationException from either one stops the
                    // whole loop, leaving later sections untouched.
                    BestimmeAnschlussSituationVonEingehendemSegmentBeiStromVereinigung(teilstreckenDaten);
                    BestimmeAnschlussSituationVonAusgehendemSegmentBeiStromTrennung(teilstreckenDaten);
                }
            }
        }

        /// <summary>
        /// Handles joining: this section leaves the component through its own inflow segment, and
        /// the sections listed as incoming reach the component through their outflow segments.
        /// Those outflow segments are looked up with the component passed in, so each must belong
        /// to that same component or the lookup throws.
        /// </summary>
        private void BestimmeAnschlussSituationVonEingehendemSegmentBeiStromVereinigung(ITeilstreckenDatenDesBetriebsFalls teilstreckenDaten)
        {
            var eingangsVerzweigungsSegment = TryGetEingangsVerzweigungsSegment(teilstreckenDaten);
            // A missing inflow segment, or one whose component is itself nested in another
            // component, means there is nothing to assign at this end.
            if (eingangsVerzweigungsSegment == null)
            {
                return;
            }

            var tsArray = teilstreckenDaten.EingehendeTeilstrecken.ToArray();
            // With fewer than two incoming sections nothing joins here, so no codes are changed.
            if (tsArray.Length < 2)
            {
                return;
            }

            // The first two incoming sections are always used. A third is added only when there
            // are exactly three, so with four or more the rest are ignored and no fourth segment
            // is passed on.
            var ts1 = tsArray[0];
            var ts2 = tsArray[1];

            var model1 = ts1.GetTeilstreckenDatenDesBetriebsFalls(teilstreckenDaten.BetriebsFall); // Fliessrichtung ist gleich
            // Passing the component makes the lookup throw if this incoming section does not end
            // at the same component, instead of silently returning null.
            var ts1AusgangsVerzeigungsSegment = TryGetAusgangsVerzweigungsSegment(model1, eingangsVerzweigungsSegment.ParentBauteil);
            var ts1VerzweigungsSegmentDaten = model1.GetVerzweigungsSegmentDaten(ts1AusgangsVerzeigungsSegment);

            var model2 = ts2.GetTeilstreckenDatenDesBetriebsFalls(teilstreckenDaten.BetriebsFall); // Fliessrichtung ist gleich
            var ts2AusgangsVerzeigungsSegment = TryGetAusgangsVerzweigungsSegment(model2, eingangsVerzweigungsSegment.ParentBauteil);
            var ts2VerzweigungsSegmentDaten = model2.GetVerzweigungsSegmentDaten(ts2AusgangsVerzeigungsSegment);

            VerzweigungsSegmentDaten ts3VerzweigungsSegmentDaten = null;
            if (tsArray.Length == 3)
            {
                var ts3 = tsArray[2];
                var model3 = ts3.GetTeilstreckenDatenDesBetriebsFalls(teilstreckenDaten.BetriebsFall); // Fliessrichtung ist gleich.
                var ts3AusgangsVerzeigungsSegment = TryGetAusgangsVerzweigungsSegment(model3, eingangsVerzweigungsSegment.ParentBauteil);
                ts3VerzweigungsSegmentDaten = model3.GetVerzweigungsSegmentDaten(ts3AusgangsVerzeigungsSegment);
            }

            // The data of this section's own segment at the component stands for the single outlet
            // of the join.
            var ausgangsSegmentTsDaten = teilstreckenDaten.GetVerzweigungsSegmentDaten(eingangsVerzweigungsSegment);

            // For joining the argument order is inlet 1, inlet 2, outlet, optional fourth segment.
            BestimmeAnschlussSituation(ts1VerzweigungsSegmentDaten, ts2VerzweigungsSegmentDaten, ausgangsSegmentTsDaten, ts3VerzweigungsSegmentDaten, true);
        }

        /// <summary>
        /// Mirror of the joining case: this section reaches the component through its outflow
        /// segment, and the outgoing sections leave it through their inflow segments. Each of those
        /// inflow segments is validated against this section's component.
        /// </summary>
        private void BestimmeAnschlussSituationVonAusgehendemSegmentBeiStromTrennung(ITeilstreckenDatenDesBetriebsFalls teilstreckenDaten)
        {
            // A missing outflow segment, or one on a nested component, ends this check without
            // changes.
            var ausgangsVerzweigungsSegment = TryGetAusgangsVerzweigungsSegment(teilstreckenDaten);
            if (ausgangsVerzweigungsSegment == null)
            {
                return;
            }

            // The outgoing sections are the outlets of the split. As with joining, fewer than two
            // means nothing is assigned, and only exactly three sections yield a fourth segment.
            var tsArray = teilstreckenDaten.AbgehendeTeilstrecken.ToArray();
            if (tsArray.Length < 2)
            {
                return;
            }

            var ts1 = tsArray[0];
            var ts2 = tsArray[1];

            var model1 = ts1.GetTeilstreckenDatenDesBetriebsFalls(teilstreckenDaten.BetriebsFall); // Fliessrichtung ist gleich.
            var ts1EingangsVerzeigungsSegment = TryGetEingangsVerzweigungsSegment(model1, ausgangsVerzweigungsSegment.ParentBauteil);
            var ts1VerzweigungsSegmentDaten = model1.GetVerzweigungsSegmentDaten(ts1EingangsVerzeigungsSegment);

            var model2 = ts2.GetTeilstreckenDatenDesBetriebsFalls(teilstreckenDaten.BetriebsFall); // Fliessrichtung ist gleich.
            var ts2EingangsVerzeigungsSegment = TryGetEingangsVerzweigungsSegment(model2, ausgangsVerzweigungsSegment.ParentBauteil);
            var ts2VerzweigungsSegmentDaten = model2.GetVerzweigungsSegmentDaten(ts2EingangsVerzeigungsSegment);

            VerzweigungsSegmentDaten ts3VerzweigungsSegmentDaten = null;
            if (tsArray.Length == 3)
            {
                var ts3 = tsArray[2];
                var model3 = ts3.GetTeilstreckenDatenDesBetriebsFalls(teilstreckenDaten.BetriebsFall); // Fliessrichtung ist gleich.
                var ts3EingangsVerzeigungsSegment = TryGetEingangsVerzweigungsSegment(model3, ausgangsVerzweigungsSegment.ParentBauteil);
                ts3VerzweigungsSegmentDaten = model3.GetVerzweigungsSegmentDaten(ts3EingangsVerzeigungsSegment);
            }

            // This section's own segment at the component is the single inlet of the split.
            var eingangsSegmentTsDaten = teilstreckenDaten.GetVerzweigungsSegmentDaten(ausgangsVerzweigungsSegment);

            // For splitting the argument order is inlet, outlet 1, outlet 2, optional fourth
            // segment, so the meaning of each position differs from the joining call.
            BestimmeAnschlussSituation(eingangsSegmentTsDaten, ts1VerzweigungsSegmentDaten, ts2VerzweigungsSegmentDaten, ts3VerzweigungsSegmentDaten, false);
        }

        /// <summary>
        /// The meaning of segmentDaten1 to segmentDaten3 depends on istStromVereinigungsFall:
        /// joining passes inlet 1, inlet 2, outlet, and splitting passes inlet, outlet 1, outlet 2.
        /// For components with a consumer at the branch, kreuzStückSegment is not passed on, so no
        /// code is set for a fourth segment.
        /// </summary>
        private void BestimmeAnschlussSituation(VerzweigungsSegmentDaten segmentDaten1, VerzweigungsSegmentDaten segmentDaten2, VerzweigungsSegmentDaten segmentDaten3, VerzweigungsSegmentDaten kreuzStückSegment, bool istStromVereinigungsFall)
        {
            // The lookups have already checked that all passed segments belong to one component,
            // so reading the component type from segmentDaten1 alone is enough.
            var mitVerbraucherAmAbzweig = segmentDaten1.VerzweigungsSegment.ParentBauteil as IVerzweigungMitVerbraucherAmAbzweig;
            if (mitVerbraucherAmAbzweig != null)
            {
                if (istStromVereinigungsFall)
                {
                    SetzeVerzweigungMitVerbraucherAnschlussSituationBeiStromVereinigung(segmentDaten1, segmentDaten2, segmentDaten3);
                    return;
                }

                SetzeVerzweigungMitVerbraucherAnschlussSituationBeiStromTrennung(mitVerbraucherAmAbzweig, segmentDaten1, segmentDaten2, segmentDaten3);
                return;
            }

            if (istStromVereinigungsFall)
            {
                SetzeVerzweigungsBauteilAnschlussSituationBeiStromVereinigung(segmentDaten1, segmentDaten2, segmentDaten3, kreuzStückSegment);
            }
            else
            {
                SetzeVerzweigungsBauteilAnschlussSituationBeiStromTrennung(segmentDaten1, segmentDaten2, segmentDaten3, kreuzStückSegment);
            }
        }

        /// <summary>
        /// Decision table for joining at a general branching component. Inlets and the fourth
        /// segment get TVG, TVD or TVA, depending on which of outlet, inlet 1 and fourth segment
        /// are marked IstAbzweig. Inlet 2's own flag is never read. Example: the outlet is not a
        /// branch, inlet 1 is a branch and there is no fourth segment, so inlet 2 gets TVD and
        /// inlet 1 gets TVA.
        /// </summary>
        private void SetzeVerzweigungsBauteilAnschlussSituationBeiStromVereinigung(VerzweigungsSegmentDaten segmentDatenEingang1, VerzweigungsSegmentDaten segmentDatenEingang2, VerzweigungsSegmentDaten segmentDatenAusgang, VerzweigungsSegmentDaten kreuzStückSegment)
        {
            var mitVerbraucher = segmentDatenEingang1.VerzweigungsSegment.ParentBauteil as IVerzweigungMitVerbraucherAmAbzweig;
            if (mitVerbraucher != null && segmentDatenAusgang.VerzweigungsSegment != mitVerbraucher.VerbraucherSegment)
            {
                var ex = new InvalidBauteilException(segmentDatenEingang1.VerzweigungsSegment.ParentBauteil, DitaTextFactory.BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(segmentDatenEingang1.VerzweigungsSegment.ParentBauteil.DisplayName));
                _messageCollection.Add(ex, MessageLevel.Error);
                return;
            }


            // kein ausgang ist eine ueberlaufleitung
            segmentDatenAusgang.SetGezeichneteAnschlussSituation(null);

            // When the outlet is a branch and a fourth segment exists, exactly one of the other
            // three gets TVD and the remaining two get TVG. TVD goes to the fourth segment if it
            // is a branch, else to inlet 1 if it is a branch, else to inlet 2. Without a fourth
            // segment, both inlets get TVG.
            if (segmentDatenAusgang.VerzweigungsSegment.IstAbzweig)
            {
                if (kreuzStückSegment != null)
                {
                    if (kreuzStückSegment.VerzweigungsSegment.IstAbzweig)
                    {
                        // ausgang ist abzweig, kreuzstueck ist ein abzweig
                        segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                        segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                    }
                    else if (segmentDatenEingang1.VerzweigungsSegment.IstAbzweig)
                    {
                        // ausgang ist abzweig, eingang 1 ist ein abzweig, kreuzstueck ist durchgang
                        segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                        segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                    }
                    else
                    {
                        // ausgang ist abzweig, eingang 2 ist ein abzweig, kreuzstueck ist durchgang
                        segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                        segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                    }
                }
                else
                {
                    // ausgang ist abzweig, kein kreuzstueck
                    segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                    segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                }
            }
            else
            {
                //ausgang ist kein abzweig 
                if (segmentDatenEingang1.VerzweigungsSegment.IstAbzweig)
                {
                    // With the outlet not a branch and inlet 1 a branch, TVD goes to inlet 2 when
                    // the fourth segment is also a branch, and to the fourth segment when it is
                    // not. The other two get TVG.
                    if (kreuzStückSegment != null)
                    {
                        if (kreuzStückSegment.VerzweigungsSegment.IstAbzweig)
                        {
                            // ausgang ist kein abzweig, eingang 1 ist abzweig, kreuzstueck ist abzweig
                            segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                            segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                            kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                        }
                        else
                        {
                            // ausgang ist kein abzweig, eingang 1 ist abzweig, kreuzstueck ist kein abzweig
                            segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                            segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                            kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                        }
                    }
                    else
                    {
                        // ausgang ist kein abzweig, eingang 1 ist ein abzweig, kein kreuzstueck
                        segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                        // TVA is used only when the outlet is not a branch and there is no fourth
                        // segment; here it goes to inlet 1 because inlet 1 is marked as the
                        // branch.
                        segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVA);
                    }
                }
                else
                {
                    // Inlet 1 not being a branch always gives it TVD. With a fourth segment the
                    // other two get TVG; without one, inlet 2 gets TVA even though its flag is not
                    // checked.
                    if (kreuzStückSegment != null)
                    {
                        // ausgang ist kein abzweig, eingang 1 ist kein abzweig, mit kreuzstueck
                        segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                        segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVG);
                    }
                    else
                    {
                        // ausgang ist kein abzweig, eingang 1 ist kein abzweig, kein kreuzstueck
                        segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVD);
                        segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TVA);
                    }
                }
            }
        }


        /// <summary>
        /// Decision table for splitting at a general branching component. It has the same shape as
        /// the joining table, with TG, TD and TA instead of TVG, TVD and TVA, and inlet, outlet 1
        /// and outlet 2 in the roles of outlet, inlet 1 and inlet 2. Outlet 2's flag is never read.
        /// Example: inlet and outlet 1 are not branches and a fourth segment exists, so outlet 1
        /// gets TD and the other two get TG.
        /// </summary>
        private void SetzeVerzweigungsBauteilAnschlussSituationBeiStromTrennung(VerzweigungsSegmentDaten segmentDatenEingang, VerzweigungsSegmentDaten segmentDatenAusgang1, VerzweigungsSegmentDaten segmentDatenAusgang2, VerzweigungsSegmentDaten kreuzStückSegment)
        {
            // kein eingang ist eine ueberlaufleitung
            segmentDatenEingang.SetGezeichneteAnschlussSituation(null);

            // Inlet a branch with a fourth segment: TD goes to the fourth segment if it is a
            // branch, else to outlet 1 if it is a branch, else to outlet 2, and TG goes to the
            // other two. Without a fourth segment, both outlets get TG.
            if (segmentDatenEingang.VerzweigungsSegment.IstAbzweig)
            {
                if (kreuzStückSegment != null)
                {
                    if (kreuzStückSegment.VerzweigungsSegment.IstAbzweig)
                    {
                        // eingang ist abzweig, kreuzstueck ist abzweig
                        segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                        segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                    }
                    else if (segmentDatenAusgang1.VerzweigungsSegment.IstAbzweig)
                    {
                        // eingang ist abzweig, ausgang 1 ist abzweig, kreuzstueck ist kein abzweig
                        segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                        segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                    }
                    else
                    {
                        // eingang ist abzweig, ausgang 2 ist abzweig, kreuzstueck ist kein abzweig

                        segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                        segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                    }
                }
                else
                {
                    // eingang ist abzweig, kein kreuzstueck

                    segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                    segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                }
            }
            else
            {
                // eingang ist kein abzweig
                if (segmentDatenAusgang1.VerzweigungsSegment.IstAbzweig)
                {
                    // Inlet not a branch and outlet 1 a branch with a fourth segment: TD goes to
                    // outlet 2 when the fourth segment is also a branch, otherwise to the fourth
                    // segment. The other two get TG.
                    if (kreuzStückSegment != null)
                    {
                        if (kreuzStückSegment.VerzweigungsSegment.IstAbzweig)
                        {
                            // eingang ist kein abzweig, ausgang 1 ist abzweig, kreuzstueck ist abzweig

                            segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                            segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                            kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                        }
                        else
                        {
                            // eingang ist kein abzweig, ausgang 1 ist abzweig, kreuzstueck ist kein abzweig

                            segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                            segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                            kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                        }
                    }
                    else
                    {
                        // eingang ist kein abzweig, ausgang 1 ist ein abzweig, kein kreuzstueck

                        segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TA);
                        // Without a fourth segment, the outlet marked as branch gets TA and the
                        // other outlet gets TD.
                        segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                    }
                }
                else
                {
                    // Outlet 1 not being a branch gives it TD in both sub-cases; outlet 2 gets TA
                    // only when there is no fourth segment.
                    if (kreuzStückSegment != null)
                    {
                        // eingang ist kein abzweig, ausgang 1 ist kein abzweig, mit kreuzstueck

                        segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                        segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                        kreuzStückSegment.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TG);
                    }
                    else
                    {
                        // eingang ist kein abzweig, ausgang 1 ist kein abzweig, kein kreuzstueck

                        segmentDatenAusgang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TD);
                        segmentDatenAusgang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.TA);
                    }
                }
            }
        }

        /// <summary>
        /// Splitting rules for a component with a consumer at the branch. The inlet always gets
        /// null, and each segment is compared by reference with the component's VerbraucherSegment.
        /// The outlet matching it gets AbgangsEinzelwiderstandsKurzzeichen and the other gets
        /// DurchgangsEinzelwiderstandsKurzzeichen.
        /// </summary>
        private void SetzeVerzweigungMitVerbraucherAnschlussSituationBeiStromTrennung(IVerzweigungMitVerbraucherAmAbzweig verzweigungMitVerbraucherAmAbzweig, VerzweigungsSegmentDaten segmentDatenEingang, VerzweigungsSegmentDaten segmentDatenAusgang1, VerzweigungsSegmentDaten segmentDatenAusgang2)
        {
            segmentDatenEingang.SetGezeichneteAnschlussSituation(null);

            // Flow entering through the VerbraucherSegment is a wiring error: all three codes are
            // cleared and a message is added, and the method returns normally.
            if (segmentDatenEingang.VerzweigungsSegment == verzweigungMitVerbraucherAmAbzweig.VerbraucherSegment)
            {
                segmentDatenAusgang1.SetGezeichneteAnschlussSituation(null);
                segmentDatenAusgang2.SetGezeichneteAnschlussSituation(null);

                var ex = new InvalidBauteilException(segmentDatenEingang.VerzweigungsSegment.ParentBauteil, DitaTextFactory.BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(segmentDatenEingang.VerzweigungsSegment.ParentBauteil.DisplayName));
                _messageCollection.Add(ex, MessageLevel.Error);
            }
            else if (segmentDatenAusgang1.VerzweigungsSegment == verzweigungMitVerbraucherAmAbzweig.VerbraucherSegment)
            {
                segmentDatenAusgang1.SetGezeichneteAnschlussSituation(verzweigungMitVerbraucherAmAbzweig.AbgangsEinzelwiderstandsKurzzeichen);
                segmentDatenAusgang2.SetGezeichneteAnschlussSituation(verzweigungMitVerbraucherAmAbzweig.DurchgangsEinzelwiderstandsKurzzeichen);
            }
            else
            {
                // Also reached when neither outlet matches VerbraucherSegment, in which case
                // outlet 2 receives the Abgangs code.
                segmentDatenAusgang1.SetGezeichneteAnschlussSituation(verzweigungMitVerbraucherAmAbzweig.DurchgangsEinzelwiderstandsKurzzeichen);
                segmentDatenAusgang2.SetGezeichneteAnschlussSituation(verzweigungMitVerbraucherAmAbzweig.AbgangsEinzelwiderstandsKurzzeichen);
            }
        }

        /// <summary>
        /// Joining rules for a component with a consumer at the branch. The outlet always gets
        /// null. If either inlet is marked IstAbzweig, both inlet codes are cleared and an error
        /// naming the outlet's component is added. Otherwise, both inlets get Schenkel.
        /// </summary>
        private void SetzeVerzweigungMitVerbraucherAnschlussSituationBeiStromVereinigung(VerzweigungsSegmentDaten segmentDatenEingang1, VerzweigungsSegmentDaten segmentDatenEingang2, VerzweigungsSegmentDaten segmentDatenAusgang)
        {
            // kein ausgang ist eine ueberlaufleitung
            segmentDatenAusgang.SetGezeichneteAnschlussSituation(null);

            if (segmentDatenEingang1.VerzweigungsSegment.IstAbzweig || segmentDatenEingang2.VerzweigungsSegment.IstAbzweig)
            {
                segmentDatenEingang1.SetGezeichneteAnschlussSituation(null);
                segmentDatenEingang2.SetGezeichneteAnschlussSituation(null);
                var ex = new InvalidBauteilException(segmentDatenAusgang.VerzweigungsSegment.ParentBauteil, DitaTextFactory.BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(segmentDatenAusgang.VerzweigungsSegment.ParentBauteil.DisplayName));
                _messageCollection.Add(ex, MessageLevel.Error);
            }
            else
            {
                segmentDatenEingang1.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.Schenkel);
                segmentDatenEingang2.SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen.Schenkel);
            }
        }

        //NICHT IN Teilstrecke / Verbindung / Dreherkreis WEIL HIER PARENTBAUTEIL NULL SEIN MUSS!
        private VerzweigungsSegment TryGetEingangsVerzweigungsSegment(ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, IVerzweigungsBauteil verzweigungsBauteil = null)
        {
            // Which segment is returned depends on the flow direction stored in the data of this
            // operating case.
            var segment = betriebsFallDaten.Teilstrecke.TryGetEingangsSegment(betriebsFallDaten.Fließrichtung);
            // With a component given, a missing segment or one on a different component is an
            // internal inconsistency and throws. Without one, the segment is returned as found, or
            // null.
            if (verzweigungsBauteil != null)
            {
                if (segment == null)
                {
                    throw new InvalidOperationException(String.Format("Interner Fehler: kein Eingangssegment für Verzweigungsbauteil '{0}' in '{1}' gefunden", verzweigungsBauteil, betriebsFallDaten));
                }
                if (verzweigungsBauteil != segment.ParentBauteil)
                {
                    throw new InvalidOperationException(String.Format("Interner Fehler: Eingangssegment '{0}' gehört nicht zu Verzweigungsbauteil '{1}', sondern zu Verzweigungsbauteil '{2}'", segment, verzweigungsBauteil, segment.ParentBauteil));
                }
            }
            if (segment == null)
            {
                return null;
            }

            // A segment whose component is itself nested inside another component is not
            // returned, whether or not a component is passed in.
            if (segment.ParentBauteil?.ParentBauteil != null) // Ueberlaufleitung
            {
                return null;
            }

            return segment;
        }

        //NICHT IN Teilstrecke / Verbindung / Dreherkreis WEIL HIER PARENTBAUTEIL NULL SEIN MUSS!
        private VerzweigungsSegment TryGetAusgangsVerzweigungsSegment(ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, IVerzweigungsBauteil verzweigungsBauteil = null)
        {
            // Same checks as the inflow lookup, applied to the segment at the section's outflow
            // end for its stored flow direction.
            var segment = betriebsFallDaten.Teilstrecke.TryGetAusgangsSegment(betriebsFallDaten.Fließrichtung);

            if (verzweigungsBauteil != null)
            {
                if (segment == null)
                {
                    throw new InvalidOperationException(String.Format("Interner Fehler: kein Ausgangssegment für Verzweigungsbauteil '{0}' in '{1}' gefunden", verzweigungsBauteil, betriebsFallDaten));
                }
                if (verzweigungsBauteil != segment.ParentBauteil)
                {
                    throw new InvalidOperationException(String.Format("Interner Fehler: Ausgangssegment '{0}' gehört nicht zu Verzweigungsbauteil '{1}', sondern zu Verzweigungsbauteil '{2}'", segment, verzweigungsBauteil, segment.ParentBauteil));
                }
            }

            if (segment == null)
            {
                return null;
            }

            // As with the inflow lookup, a segment of a component nested inside another component
            // is not returned.
            if (segment.ParentBauteil?.ParentBauteil != null) // Ueberlaufleitung
            {
                return null;
            }

            return segment;
        }
    }
}
