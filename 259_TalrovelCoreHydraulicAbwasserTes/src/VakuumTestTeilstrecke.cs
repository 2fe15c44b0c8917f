/*
 * Builds vacuum pipe segments for unit tests by funnelling every convenience constructor into one
 * constructor that calls the VakuumTeilstrecke base. Where no connection points are passed, they
 * are taken from the first and last parts of the parts array: the first and last Anschluss of the
 * first part for the start node, and those of the last part for the end node. That final
 * constructor may replace the segment id with a number from a static counter, which all instances
 * share. Node registration and an explicit id are applied only after that chain has finished.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;

/// <summary>
/// Sealed test double; each path ends in the constructor that calls the base, so rules set there
/// apply to every instance.
/// </summary>
[Serializable]
public sealed class VakuumTestTeilstrecke : VakuumTeilstrecke
{
    /// <summary>
    /// Passed as the predecessor id by the convenience constructors, and used by the final
    /// constructor to decide whether to give the segment a generated numeric id.
    /// </summary>
    public const string VorgängerIdFürUnitTests = "VorgängerIdFürUnitTests";
    /// <summary>
    /// Static, so numbering continues across all instances in the process and is never reset; ids
    /// therefore depend on how many segments were built before.
    /// </summary>
    private static int _teilstreckenCounter = 0;

    /// <summary>
    /// Delegates with Medium.Unbekannt, so the segment has no parts, no connection points and the
    /// test predecessor id.
    /// </summary>
    public VakuumTestTeilstrecke() : this(Medium.Unbekannt) { }

    /// <summary>
    /// Has no parts, so all four connection points are passed as null.
    /// </summary>
    public VakuumTestTeilstrecke(Medium medium) : this([],
                                                       medium,
                                                       null,
                                                       null,
                                                       null,
                                                       null,
                                                       VorgängerIdFürUnitTests) { }

    /// <summary>
    /// Uses Medium.Avs. For a single part with connections A then B, start inlet and end inlet are
    /// A, and start outlet and end outlet are B. The first and last parts must be RohrnetzBauteil,
    /// or the cast throws InvalidCastException. Their Anschlüsse must not be empty, or First()
    /// throws.
    /// </summary>
    public VakuumTestTeilstrecke(params Einbauteil[] einbauteile) : this(einbauteile,
                                                                         Medium.Avs,
                                                                         einbauteile is not null
                                                                         && einbauteile.Any()
                                                                        ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.First()
                                                                        : null,
                                                                         einbauteile is not null
                                                                         && einbauteile.Any()
                                                                            ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.Last()
                                                                            : null,
                                                                         einbauteile is not null
                                                                         && einbauteile.Any()
                                                                             ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.First()
                                                                             : null,
                                                                         einbauteile is not null
                                                                         && einbauteile.Any()
                                                                             ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.Last()
                                                                             : null,
                                                                         VorgängerIdFürUnitTests) { }

    /// <summary>
    /// Same derivation of connection points as the Avs overload, but with a chosen medium.
    /// </summary>
    public VakuumTestTeilstrecke(Medium medium, params Einbauteil[] einbauteile) : this(einbauteile,
                                                                                        medium,
                                                                                        einbauteile is not null
                                                                                        && einbauteile.Any()
                                                                                            ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.First()
                                                                                            : null,
                                                                                        einbauteile is not null
                                                                                        && einbauteile.Any()
                                                                                            ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.Last()
                                                                                            : null,
                                                                                        einbauteile is not null
                                                                                        && einbauteile.Any()
                                                                                            ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.First()
                                                                                            : null,
                                                                                        einbauteile is not null
                                                                                        && einbauteile.Any()
                                                                                            ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.Last()
                                                                                            : null,
                                                                                        VorgängerIdFürUnitTests) { }

    /// <summary>
    /// Passes an empty parts array, so every connection point stays null and the medium stays
    /// Unbekannt; only the nodes and the id are set.
    /// </summary>
    public VakuumTestTeilstrecke(ITeilstreckenNode? startNode = null,
                                 ITeilstreckenNode? endNode = null,
                                 string? teilstreckenId = null) : this([],
                                                             startNode,
                                                             endNode,
                                                             teilstreckenId) { }

    /// <summary>
    /// An explicitly passed Anschluss takes precedence over the one derived from the parts. A null
    /// parts array is passed on as empty, and then any connection not given stays null.
    /// </summary>
    public VakuumTestTeilstrecke(Einbauteil[]? einbauteile,
                                 ITeilstreckenNode? startNode = null,
                                 ITeilstreckenNode? endNode = null,
                                 string? teilstreckenId = null,
                                 Anschluss? eingangVonBauteilAnStartNode = null,
                                 Anschluss? ausgangVonBauteilAnStartNode = null,
                                 Anschluss? eingangVonBauteilAnEndNode = null,
                                 Anschluss? ausgangVonBauteilAnEndNode = null,
                                 Fließrichtung? fließrichtung = null,
                                 Medium medium = Medium.Unbekannt) : this(einbauteile ?? [],
                                                                          medium,
                                                                          eingangVonBauteilAnStartNode
                                                                          ?? (einbauteile is not null
                                                                              && einbauteile.Any()
                                                                                  ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.First()
                                                                                  : null),
                                                                          ausgangVonBauteilAnStartNode
                                                                          ?? (einbauteile is not null
                                                                              && einbauteile.Any()
                                                                                  ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.Last()
                                                                                  : null),
                                                                          eingangVonBauteilAnEndNode
                                                                          ?? (einbauteile is not null
                                                                              && einbauteile.Any()
                                                                                  ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.First()
                                                                                  : null),
                                                                          ausgangVonBauteilAnEndNode
                                                                          ?? (einbauteile is not null
                                                                              && einbauteile.Any()
                                                                                  ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.Last()
                                                                                  : null),
                                                                          VorgängerIdFürUnitTests,
                                                                          fließrichtung)
    {
        // Runs after the chained constructor, so an id given here overwrites any counter-generated
        // id.
        if (teilstreckenId is not null)
        {
            Merkmale.TeilstreckenId = teilstreckenId;
        }
        // Each node is assigned and then given this segment through Add, so the node's side points
        // back to the segment; a null node leaves the property untouched.
        if (startNode is not null)
        {
            StartNode = startNode;
            StartNode.Add(this);
        }
        if (endNode is not null)
        {
            EndNode = endNode;
            EndNode.Add(this);
        }
    }

    /// <summary>
    /// Final constructor of the chain; the parts, medium, connections and predecessor id go
    /// straight to the base.
    /// </summary>
    public VakuumTestTeilstrecke(Einbauteil[] einbauteile,
                                       Medium medium,
                                       Anschluss eingangVonBauteilAnStartNode,
                                       Anschluss ausgangVonBauteilAnStartNode,
                                       Anschluss eingangVonBauteilAnEndNode,
                                       Anschluss ausgangVonBauteilAnEndNode,
                                       string? idVonVorgängerTeilstrecke = null,
                                       Fließrichtung? fließrichtung = null) : base(einbauteile,
                                                                                   medium,
                                                                                   eingangVonBauteilAnStartNode,
                                                                                   ausgangVonBauteilAnStartNode,
                                                                                   eingangVonBauteilAnEndNode,
                                                                                   ausgangVonBauteilAnEndNode,
                                                                                   idVonVorgängerTeilstrecke)
    {
        // Replaces the id only when the id set by the base constructor equals the test constant
        // with the -ext suffix and the predecessor id is the test constant; segments built with a
        // different predecessor id keep their id.
        if (Merkmale.TeilstreckenId == "VorgängerIdFürUnitTests-ext"
            && idVonVorgängerTeilstrecke == VorgängerIdFürUnitTests)
        {
            // Increment comes before conversion, so the first replaced segment gets "1", the next
            // "2", and so on.
            _teilstreckenCounter += 1;
            Merkmale.TeilstreckenId = _teilstreckenCounter.ToString();
        }
        // A given flow direction is written both to the design direction and to the design case,
        // so both carry the same value; with null, both keep whatever the base constructor set.
        if (fließrichtung is not null)
        {
            AuslegungsFließrichtung = fließrichtung.Value;
            AuslegungsFall.Fließrichtung = fließrichtung.Value;
        }
    }

    /// <summary>
    /// Delegates to the parameterless constructor first, so the action sees the fully built
    /// features, including any generated id, and can overwrite them.
    /// </summary>
    public VakuumTestTeilstrecke(Action<TeilstreckenMerkmale> merkmaleModifierAction) : this()
    {
        // Invoked with the instance's own Merkmale, so the action's changes act on this segment's
        // features directly.
        merkmaleModifierAction(Merkmale);
    }
}
