/*
 * Converts the pipes, flex pipes and selected fittings of a Revit piping system into UPW
 * components, each tagged with the symbol "PipeSegment" and the caller's medium. Straight pipes,
 * transitions and tees with fewer than three connectors become a single segment between their
 * first two connectors. Flex pipes are split into one segment per polyline stretch. Elbows,
 * three-connector tees and crosses become one segment from each connector to the fitting's
 * insertion point. GetPipes drives the conversion through LINQ filters on PartType and connector
 * count, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using CalHydraConnect.DimensioningService.Extensions;
using Talrovel.Api.Upw;

namespace CallHydraConnect.UpwConverter.Implementation {
    /// <summary>
    /// Has no fields, so one instance can convert any number of systems, and every call builds and
    /// returns its own array.
    /// </summary>
    internal class UpwPipeConverter {

        /// <summary>
        /// Collects components in a fixed order: pipes, flex pipes, transitions, elbows,
        /// elbow-typed tees, tee-typed Y pieces, two-connector tees, then crosses. A fitting whose
        /// part type and connector count match none of the filters is left out of the result, for
        /// example an elbow with four connectors.
        /// </summary>
        public UpwComponent[] GetPipes(PipingSystem pipingSystem, UpwMedium upwMedium) {
            List<UpwComponent> list = new List<UpwComponent>();

            // Each straight pipe yields exactly one component, so Select is enough here.
            list.AddRange(pipingSystem
                .GetPipes()
                .Select(p => ConvertPipe2UpwComponent(p, upwMedium)));

            // A flex pipe can yield several segments, so SelectMany flattens the per-pipe arrays
            // into the list.
            list.AddRange(
                pipingSystem
                .GetFlexPipes()
                .SelectMany(p => ConvertFlexPipe2UpwComponent(p, upwMedium)));

            // Export von Übergängen: kein Bogen, kein T-Stück
            // Referenziert auf ein MEPModel vom Typ Transition.
            // Ein MEPModel vom Typ Transition ist ein FamiyInstance.
            // Familie ist Kanalübergang in der MEPModel-Library/transitions
            list.AddRange(
                pipingSystem
                .GetFamilyInstances()
                .Where(fi => {
                    // Only mechanical fittings marked as transitions pass; other MEPModel kinds
                    // and non-fitting instances are rejected by the pattern match.
                    if (fi.MEPModel is MechanicalFitting mf
                        && mf.PartType == PartType.Transition) {
                        return true;
                    } else {
                        return false;
                    }
                })
                .Select(fi => ConvertTransition2UpwComponent(fi, upwMedium))
                );

            // Export von Bögen
            // Referenziert auf ein MEPModel vom Typ Elbow.
            // Ein MEPModel vom Typ Elbow ist ein FamiyInstance.
            // Familie ist Bogen in der MEPModel-Library/elbows
            list.AddRange(
                pipingSystem
                .GetFamilyInstances()
                .Where(fi => {
                    // An elbow must have exactly two connectors, because the elbow converter reads
                    // indices 0 and 1 only.
                    if (fi.MEPModel is MechanicalFitting mf
                        && mf.PartType == PartType.Elbow
                        && mf.ConnectorManager.Connectors.Size == 2) {
                        return true;
                    } else {
                        return false;
                    }
                })
                .SelectMany(fi => ConvertElbow2UpwComponent(fi, upwMedium))
                );

            // Export von Tee-Stücken
            // Referenziert auf ein MEPModel vom Typ Elbow mit drei Anschlüssen.
            // Ein MEPModel vom Typ Elbow ist ein FamiyInstance.
            // Familie ist T-Stück in der MEPModel-Library/tees
            list.AddRange(
                pipingSystem
                .GetFamilyInstances()
                .Where(fi => {
                    // An elbow part type with three connectors is treated as a tee and converted
                    // by the same three-arm routine as real tees.
                    if (fi.MEPModel is MechanicalFitting mf
                        && mf.PartType == PartType.Elbow
                        && mf.ConnectorManager.Connectors.Size == 3) {
                        return true;
                    } else {
                        return false;
                    }
                })
                .SelectMany(fi => ConvertTee2UpwComponent(fi, upwMedium))
                );

            // Export von Y-Stücken
            // Referenziert auf ein MEPModel vom Typ Tee.
            // Ein MEPModel vom Typ Tee ist ein FamiyInstance.
            // Familie ist Y-Stück in der MEPModel-Library/Wyes
            list.AddRange(
                pipingSystem
                .GetFamilyInstances()
                .Where(fi => {
                    // A tee with exactly three connectors gets the three-arm conversion. A tee
                    // with more than three connectors matches neither this filter nor the one
                    // below and is not exported.
                    if (fi.MEPModel is MechanicalFitting mf
                        && mf.PartType == PartType.Tee
                        && mf.ConnectorManager.Connectors.Size == 3) {
                        return true;
                    } else {
                        return false;
                    }
                })
                .SelectMany(fi => ConvertTee2UpwComponent(fi, upwMedium))
                );

            // Export von 2 zu 3 [2-Tap]
            // Referenziert auf ein MEPModel vom Typ Tee mit weniger als drei Anschlüssen.
            // Ein MEPModel vom Typ Tee ist ein FamiyInstance.
            // Familie ist 2zu3[2-Tap] in der MEPModel-Library/Wyes
            list.AddRange(
                pipingSystem
                .GetFamilyInstances()
                .Where(fi => {
                    // Counts typed Connector objects instead of reading Size. Such a tee is
                    // exported as a plain pipe segment between its first two connectors, so it
                    // needs at least two.
                    if (fi.MEPModel is MechanicalFitting mf
                        && mf.PartType == PartType.Tee
                        && fi.MEPModel.ConnectorManager.Connectors.OfType<Connector>().Count() < 3) {
                        return true;
                    } else {
                        return false;
                    }
                })
                .Select(f => ConvertFamilyAsPipe2UpwComponent(f, upwMedium))
                );

            // Export von 4er Kreuzstücke als Zweier-Kombination

            // Referenziert auf ein MEPModel vom Typ Cross.
            // Ein MEPModel vom Typ Cross ist ein FamiyInstance.
            // Zweites Kreuzstück
            // Referenziert auf ein MEPModel mit vier Anschlüssen.
            // Familie ist 2zu2[2-Tap] in der MEPModel-Library/Wyes
            list.AddRange(
                pipingSystem
                .GetFamilyInstances()
                .Where(fi => {
                    // Any Cross passes regardless of connector count, while part type 28 passes
                    // only with exactly four connectors. The cross converter then uses the first
                    // four connector positions.
                    if (fi.MEPModel is MechanicalFitting mf
                        && (mf.PartType == PartType.Cross
                        || (mf.PartType == (PartType)28
                        && mf.ConnectorManager.Connectors.Size == 4))) {
                        return true;
                    } else {
                        return false;
                    }
                })
                .SelectMany(fi => ConvertCross2UpwComponent(fi, upwMedium))
                );

            // The list is copied into a new array, so callers cannot change the internal list.
            return list.ToArray();
        }

        /// <summary>
        /// Splits a cross into up to four segments, each running from one connector to the
        /// instance's location point, with ids suffixed "*1" to "*4" by connector index.
        /// </summary>
        private UpwComponent[] ConvertCross2UpwComponent(FamilyInstance familyInstance, UpwMedium upwMedium) {
            List<UpwComponent> list = new List<UpwComponent>();
            UpwPosition[] p = familyInstance.MEPModel.ConnectorManager.Connectors
                .OfType<Connector>()
                .Select(c => c.GetUpwPosition())
                .ToArray();
            // The cast requires the instance to be placed by a point; any other Location type
            // throws InvalidCastException here.
            UpwPosition ul = ((LocationPoint)familyInstance.Location).Point.ToUpwPosition();

            // An arm whose connector sits exactly on the location point would give a zero-length
            // segment, so it is skipped. Equality is whatever UpwPosition.Equals decides, and the
            // remaining ids keep their index, so gaps such as "*1","*3","*4" are possible.
            if (!Object.Equals(p[0], ul)) {
                list.Add(
                    new UpwComponent(
                       id: familyInstance.Id + "*1",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            new UpwConnection("1", p[0], 0),
                            new UpwConnection("2", ul, 0)
                        ],
                        data: null
                    ));
            }

            if (!Object.Equals(p[1], ul)) {
                list.Add(
                    new UpwComponent(
                       id: familyInstance.Id + "*2",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            new UpwConnection("1", p[1], 0),
                            new UpwConnection("2", ul, 0)
                        ],
                        data: null
                    ));
            }

            if (!Object.Equals(p[2], ul)) {
                list.Add(
                    new UpwComponent(
                       id: familyInstance.Id + "*3",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            new UpwConnection("1", p[2], 0),
                            new UpwConnection("2", ul, 0)
                        ],
                        data: null
                    ));
            }

            if (!Object.Equals(p[3], ul)) {
                list.Add(
                    new UpwComponent(
                       id: familyInstance.Id + "*4",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            new UpwConnection("1", p[3], 0),
                            new UpwConnection("2", ul, 0)
                        ],
                        data: null
                    ));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Represents a bend as two straight legs meeting at the location point. Unlike the tee and
        /// cross routines, it does not check whether a connector coincides with that point.
        /// </summary>
        private UpwComponent[] ConvertElbow2UpwComponent(FamilyInstance familyInstance, UpwMedium upwMedium) {
            List<UpwComponent> list = new List<UpwComponent>();

            Connector[] cons = familyInstance.MEPModel.ConnectorManager.Connectors
                .OfType<Connector>()
                .ToArray();

            // The id concatenates the ElementId's string form with "*1", and the second leg uses
            // "*2", so both legs can be traced back to one Revit element.
            list.Add(
                new UpwComponent(
                    id: familyInstance.Id + "*1",
                    symbolId: "PipeSegment",
                    medium: upwMedium,
                    connections: [
                        new UpwConnection("1", cons[0].GetUpwPosition(), 0),
                        new UpwConnection("2", ((LocationPoint)familyInstance.Location).Point.ToUpwPosition(), 0)
                    ],
                    data: null
                ));

            list.Add(
                new UpwComponent(
                    id: familyInstance.Id + "*2",
                    symbolId: "PipeSegment",
                    medium: upwMedium,
                    connections: [
                        new UpwConnection("1", cons[1].GetUpwPosition(), 0),
                        new UpwConnection("2", ((LocationPoint)familyInstance.Location).Point.ToUpwPosition(), 0)
                    ],
                    data: null
                ));

            return list.ToArray();
        }

        /// <summary>
        /// Ignores any connector beyond the second and keeps the bare element id, because exactly
        /// one component is produced.
        /// </summary>
        private UpwComponent ConvertFamilyAsPipe2UpwComponent(FamilyInstance familyInstance, UpwMedium upwMedium) {
            Connector[] cons = familyInstance.MEPModel.ConnectorManager.Connectors
                .OfType<Connector>()
                .ToArray();

            return new UpwComponent(
                    id: familyInstance.Id.ToString(),
                    symbolId: "PipeSegment",
                    medium: upwMedium,
                    connections: [
                        new UpwConnection("1", cons[0].GetUpwPosition(), 0),
                        new UpwConnection("2", cons[1].GetUpwPosition(), 0)
                    ],
                    data: null
                );
        }

        /// <summary>
        /// Turns a flex pipe into a chain of segments through its interior polyline points. The
        /// first and last entries of Points are replaced by connector positions.
        /// </summary>
        private UpwComponent[] ConvertFlexPipe2UpwComponent(FlexPipe flexPipe, UpwMedium upwMedium) {
            Connector[] cons = flexPipe.ConnectorManager.Connectors
                .OfType<Connector>()
                .ToArray();

            // Definieren Verbindungen

            int zaeler = 2;
            // The chain starts at connector 1 and ends at connector 0, so the segments run
            // opposite to the connector order.
            UpwConnection uc1 = new UpwConnection("1", cons[1].GetUpwPosition(), 0);
            List<UpwConnection> listCon = new List<UpwConnection>() { uc1 };

            IList<XYZ> list = flexPipe.Points;
            // Only interior points are added, and they are numbered upward from "2". With four
            // Points, indices 1 and 2 become "2" and "3", and the end connector becomes "4".
            for (int i = 1; i < list.Count - 1; i++) {
                XYZ p = list[i];
                UpwConnection upwCon = new UpwConnection(zaeler.ToString(), p.ToUpwPosition(), 0);
                listCon.Add(upwCon);
                zaeler++;
            }

            // After the loop the counter equals the number of interior points plus two, which is
            // the id of the closing connection.
            UpwConnection uc2 = new UpwConnection(zaeler.ToString(), cons[0].GetUpwPosition(), 0);
            listCon.Add(uc2);

            // Über Verbindungen iterieren -> es entsteht ein Rohr-Segment pro Länge
            UpwConnection? refUpwCon = null;
            List<UpwComponent> retList = new List<UpwComponent>();
            int counter = 1;
            // The first connection only seeds refUpwCon. Each later one closes a segment with its
            // predecessor, so n connections give n−1 segments; the four-point example gives Id*1
            // to Id*3.
            foreach (UpwConnection upwConnection in listCon) {
                if (refUpwCon is null) {
                    refUpwCon = upwConnection;
                } else {
                    // Neighbouring segments share the same UpwConnection objects, so a segment
                    // carries running ids such as "2" and "3" instead of "1" and "2".
                    UpwComponent upwComponent = new UpwComponent(
                        id: $"{flexPipe.Id}*{counter}",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            refUpwCon,
                        upwConnection
                        ],
                        data: null
                        );
                    retList.Add(upwComponent);

                    // Advancing the reference makes the end of this segment the start of the next,
                    // which keeps the chain continuous.
                    refUpwCon = upwConnection;
                    counter++;
                }
            }
            return retList.ToArray();
        }

        /// <summary>
        /// A straight pipe maps one-to-one onto a segment between its first two connectors, with
        /// the element id as the component id.
        /// </summary>
        private UpwComponent ConvertPipe2UpwComponent(Pipe pipe, UpwMedium upwMedium) {
            Connector[] cons = pipe.ConnectorManager.Connectors
                .OfType<Connector>()
                .ToArray();

            return new UpwComponent(
                    id: pipe.Id.ToString(),
                    symbolId: "PipeSegment",
                    medium: upwMedium,
                    connections: [
                        new UpwConnection("1", cons[0].GetUpwPosition(), 0),
                        new UpwConnection("2", cons[1].GetUpwPosition(), 0)
                    ],
                    data: null
                );
        }

        /// <summary>
        /// Works like the cross conversion but for three arms. An arm whose connector equals the
        /// location point is skipped, and the remaining arms keep the suffix of their connector
        /// index.
        /// </summary>
        private UpwComponent[] ConvertTee2UpwComponent(FamilyInstance familyInstance, UpwMedium upwMedium) {
            List<UpwComponent> list = new List<UpwComponent>();

            UpwPosition[] p = familyInstance.MEPModel.ConnectorManager.Connectors
                .OfType<Connector>()
                .Select(c => c.GetUpwPosition())
                .ToArray();
            UpwPosition ul = ((LocationPoint)familyInstance.Location).Point.ToUpwPosition();

            // For example, if only p[1] coincides with the insertion point, the result holds Id*1
            // and Id*3.
            if (!Object.Equals(p[0], ul)) {
                list.Add(
                    new UpwComponent(
                       id: familyInstance.Id + "*1",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            new UpwConnection("1", p[0], 0),
                            new UpwConnection("2", ul, 0)
                        ],
                        data: null
                    ));
            }

            if (!Object.Equals(p[1], ul)) {
                list.Add(
                    new UpwComponent(
                       id: familyInstance.Id + "*2",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            new UpwConnection("1", p[1], 0),
                            new UpwConnection("2", ul, 0)
                        ],
                        data: null
                    ));
            }

            if (!Object.Equals(p[2], ul)) {
                list.Add(
                    new UpwComponent(
                       id: familyInstance.Id + "*3",
                        symbolId: "PipeSegment",
                        medium: upwMedium,
                        connections: [
                            new UpwConnection("1", p[2], 0),
                            new UpwConnection("2", ul, 0)
                        ],
                        data: null
                    ));
            }

            return list.ToArray();
        }

        /// <summary>
        /// A transition becomes one segment between its first two connectors. Any size change
        /// between its ends is not recorded, since data is null.
        /// </summary>
        private UpwComponent ConvertTransition2UpwComponent(FamilyInstance familyInstance, UpwMedium upwMedium) {
            Connector[] cons = familyInstance.MEPModel.ConnectorManager.Connectors
                .OfType<Connector>()
                .ToArray();

            return new UpwComponent(
                id: familyInstance.Id.ToString(),
                symbolId: "PipeSegment",
                medium: upwMedium,
                connections: [
                    new UpwConnection("1", cons[0].GetUpwPosition(), 0),
                    new UpwConnection("2", cons[1].GetUpwPosition(), 0)
                ],
                data: null
                );
        }
    }
}
