/*
 * Test double that lets tests build heating sections from just a medium, a list of built-in parts,
 * nodes, an id or a flow direction. Every constructor chains down to the one that calls the base
 * class, so connection defaults, the marker predecessor id and the numeric id assignment apply to
 * all of them. Connections not given are taken from the first and last part, and a static counter
 * hands out ids across instances.
 */
using System;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.TestInfrastructure.TestKlassen
{
    [Serializable]
    public class HeizungsTestTeilstrecke : HeizungsTeilstrecke
    {
        public const string VorgängerIdFürUnitTests = "VorgängerIdFürUnitTests";

        /// <summary>
        /// The literal 0 binds to the Medium overload, giving a section with no parts, null
        /// connections and the zero value of Medium.
        /// </summary>
        public HeizungsTestTeilstrecke() : this(0)
        {
        }

        public HeizungsTestTeilstrecke(Medium medium) : this(new Einbauteil[] { }, medium, null, null, null, null,
            VorgängerIdFürUnitTests)
        {
        }

        /// <summary>
        /// With one part whose connections are a1 to a3, both ends get input a1 and output a3; a
        /// null or empty array leaves all four connections null. The medium is always Wasser here.
        /// </summary>
        public HeizungsTestTeilstrecke(params Einbauteil[] einbauteile) : this(einbauteile, Medium.Wasser,
            einbauteile != null && einbauteile.Any() ? einbauteile.First().Anschlüsse.First() : null,
            einbauteile != null && einbauteile.Any() ? einbauteile.First().Anschlüsse.Last() : null,
            einbauteile != null && einbauteile.Any() ? einbauteile.Last().Anschlüsse.First() : null,
            einbauteile != null && einbauteile.Any() ? einbauteile.Last().Anschlüsse.Last() : null,
            VorgängerIdFürUnitTests)
        {
        }

        public HeizungsTestTeilstrecke(Medium medium, params Einbauteil[] einbauteile) : this(einbauteile, medium,
            einbauteile != null && einbauteile.Any() ? einbauteile.First().Anschlüsse.First() : null,
            einbauteile != null && einbauteile.Any() ? einbauteile.First().Anschlüsse.Last() : null,
            einbauteile != null && einbauteile.Any() ? einbauteile.Last().Anschlüsse.First() : null,
            einbauteile != null && einbauteile.Any() ? einbauteile.Last().Anschlüsse.Last() : null,
            VorgängerIdFürUnitTests)
        {
        }

        /// <summary>
        /// Without parts all connections stay null; the node and id arguments are applied after
        /// construction by the constructor this chains to.
        /// </summary>
        public HeizungsTestTeilstrecke(ITeilstreckenNode startNode = null,
                                       ITeilstreckenNode endNode = null,
                                       string teilstreckenId     = null)
            : this(new Einbauteil[] { }, startNode, endNode, teilstreckenId, null, null, null, null)
        {
        }

        /// <summary>
        /// An explicitly passed connection wins over the one derived from the parts, and a null
        /// parts array becomes empty before reaching the base class.
        /// </summary>
        public HeizungsTestTeilstrecke(Einbauteil[]     einbauteile,
                                       ITeilstreckenNode startNode                 = null,
                                       ITeilstreckenNode endNode                   = null,
                                       string            teilstreckenId            = null,
                                       Anschluss         eingangVonBauteilAnStartNode = null,
                                       Anschluss         ausgangVonBauteilAnStartNode = null,
                                       Anschluss         eingangVonBauteilAnEndNode   = null,
                                       Anschluss         ausgangVonBauteilAnEndNode   = null,
                                       Fließrichtung?    fließrichtung              = null,
                                       Medium            medium                     = default(Medium))
            : this(einbauteile ?? new Einbauteil[] { }, medium,
                   eingangVonBauteilAnStartNode ??
                   (einbauteile != null && einbauteile.Any() ? einbauteile.First().Anschlüsse.First() : null),
                   ausgangVonBauteilAnStartNode ??
                   (einbauteile != null && einbauteile.Any() ? einbauteile.First().Anschlüsse.Last() : null),
                   eingangVonBauteilAnEndNode ??
                   (einbauteile != null && einbauteile.Any() ? einbauteile.Last().Anschlüsse.First() : null),
                   ausgangVonBauteilAnEndNode ??
                   (einbauteile != null && einbauteile.Any() ? einbauteile.Last().Anschlüsse.Last() : null),
                   VorgängerIdFürUnitTests, fließrichtung)
        {
            // Runs after the chained constructor, so an explicit id replaces any counter-assigned
            // id.
            if (teilstreckenId != null)
            {
                Merkmale.TeilstreckenId = teilstreckenId;
            }

            if (startNode != null)
            {
                StartNode = startNode;
                // Add links the node back to this section; it happens only after the property is
                // set.
                StartNode.Add(this);
            }

            if (endNode != null)
            {
                EndNode = endNode;
                EndNode.Add(this);
            }
        }

        /// <summary>
        /// The other constructors end here, passing the marker as predecessor id; called directly,
        /// the predecessor id defaults to null.
        /// </summary>
        public HeizungsTestTeilstrecke(Einbauteil[] einbauteile,
                                       Medium medium,
                                       Anschluss eingangVonBauteilAnStartNode,
                                       Anschluss ausgangVonBauteilAnStartNode,
                                       Anschluss eingangVonBauteilAnEndNode,
                                       Anschluss ausgangVonBauteilAnEndNode,
                                       string idVonVorgängerTeilstrecke = null,
                                       Fließrichtung? fließrichtung      = null) :
            base(einbauteile, medium,
                 eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode,
                 eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke)
        {
            // Only a section built with the marker predecessor whose resulting id is the marker
            // plus "-ext" is renumbered; any other predecessor id leaves the base id untouched.
            // The first such section gets "1", the next "2".
            if (Merkmale.TeilstreckenId == VorgängerIdFürUnitTests + "-ext" &&
                idVonVorgängerTeilstrecke == VorgängerIdFürUnitTests)
            {
                //Die TeilstreckenId soll sich nicht ändern, wenn die TS geshiftet wird.
                TeilstreckenCounter++;
                Merkmale.TeilstreckenId = TeilstreckenCounter.ToString();
            }

            // Both the design flow direction and the design case's direction are set so they
            // agree; null keeps the base values.
            if (fließrichtung != null)
            {
                AuslegungsFließrichtung     = fließrichtung.Value;
                AuslegungsFall.Fließrichtung = fließrichtung.Value;
            }
        }

        /// <summary>
        /// The action runs on a fully built default section, so it can overwrite the counter id or
        /// any other feature.
        /// </summary>
        public HeizungsTestTeilstrecke(Action<TeilstreckenMerkmale> merkmaleModifierAction) : this()
        {
            merkmaleModifierAction(Merkmale);
        }

        /// <summary>
        /// Static and never reset here, so numbering continues across all tests in one process.
        /// </summary>
        protected static int TeilstreckenCounter;
    }
}
