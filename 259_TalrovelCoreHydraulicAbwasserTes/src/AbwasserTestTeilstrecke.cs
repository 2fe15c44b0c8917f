/*
 * Builds sewage pipe segments for tests on top of AbwasserTeilstrecke, mostly by filling in
 * defaults the base constructor needs. Every convenience constructor ends in the general
 * constructor, which passes the test predecessor id to the base. When the base then yields the id
 * "VorgängerIdFürUnitTests-ext", that id is replaced by a number from a static counter. The
 * general constructor then optionally applies an explicit id and links the segment to its start
 * and end nodes.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen
{
    [Serializable]
    public sealed class AbwasserTestTeilstrecke : AbwasserTeilstrecke
    {
        /// <summary>
        /// The parameterless form passes default(Medium) to the medium constructor, so it ends with
        /// no parts and all four connections null.
        /// </summary>
        public AbwasserTestTeilstrecke()
            : this(default(Medium))
        {
        }

        /// <summary>
        /// Creates an empty segment with the test predecessor id, so the renumbering in the general
        /// constructor can apply to it.
        /// </summary>
        public AbwasserTestTeilstrecke(Medium medium)
            : this(new Einbauteil[0], medium, null, null, null, null, VorgängerIdFürUnitTests)
        {
        }

        /// <summary>
        /// Connections come from the ends of the part list. The start node's entry and exit are the
        /// first and last Anschluss of the first part, and the end node's are those of the last
        /// part. With a single part, both nodes use that part. Each part must be a RohrnetzBauteil
        /// with at least one Anschluss, or the cast or First/Last throws.
        /// </summary>
        public AbwasserTestTeilstrecke(params Einbauteil[] einbauteile)
            : this(einbauteile, Medium.Regenwasserschmutzwasser, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.First() : null, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.Last() : null, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.First() : null, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.Last() : null, VorgängerIdFürUnitTests)
        {
        }

        /// <summary>
        /// Derives the connections the same way as the params constructor, but uses the given
        /// medium instead of Regenwasserschmutzwasser.
        /// </summary>
        public AbwasserTestTeilstrecke(Medium medium, params Einbauteil[] einbauteile)
            : this(einbauteile, medium, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.First() : null, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.Last() : null, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.First() : null, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.Last() : null, VorgängerIdFürUnitTests)
        {
        }

        /// <summary>
        /// Creates a node-only segment with no parts and the default medium. The chained
        /// constructor's body registers the nodes.
        /// </summary>
        public AbwasserTestTeilstrecke(ITeilstreckenNode startNode = null, ITeilstreckenNode endNode = null, string teilstreckenId = null)
            : this(new Einbauteil[0], startNode, endNode, teilstreckenId, null, null, null, null)
        {
        }

        /// <summary>
        /// Neue Teilstrecke. Es wird dringend empfohlen BauteilAnschluss nur aus Einbauteilen (und nicht aus Zubehoeren) zu verlegen.
        /// </summary>
        /// <param name="einbauteile">ungeordnete Liste der verbauten Einbauteile</param>
        /// <param name="fließrichtung">Explizite Angabe der Fließrichtung</param>
        /// <param name="medium">Ist bedeutungslos.</param>
        public AbwasserTestTeilstrecke(Einbauteil[] einbauteile, ITeilstreckenNode startNode = null, ITeilstreckenNode endNode = null, string teilstreckenId = null, Anschluss eingangVonBauteilAnStartNode = null, Anschluss ausgangVonBauteilAnStartNode = null, Anschluss eingangVonBauteilAnEndNode = null, Anschluss ausgangVonBauteilAnEndNode = null, Fließrichtung? fließrichtung = null, Medium medium = default(Medium))
            : this(einbauteile ?? new Einbauteil[0], medium, eingangVonBauteilAnStartNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.First() : null)
                                                              , ausgangVonBauteilAnStartNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.First()).Anschlüsse.Last() : null)
                                                              , eingangVonBauteilAnEndNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.First() : null)
                                                              , ausgangVonBauteilAnEndNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil) einbauteile.Last()).Anschlüsse.Last() : null), VorgängerIdFürUnitTests, fließrichtung)
        {
            // Runs after the chained constructor, so an explicit id overrides the counter-based id
            // assigned there.
            if (teilstreckenId != null) Merkmale.TeilstreckenId = teilstreckenId;

            // Assigns the node and adds this segment to it, so the link is set on both sides. A
            // null node leaves the value from the base untouched.
            if (startNode != null)
            {
                StartNode = startNode;
                StartNode.Add(this);
            }

            if (endNode != null)
            {
                EndNode = endNode;
                EndNode.Add(this);
            }
        }

        /// <inheritdoc cref="AbwasserTestTeilstrecke(Einbauteil[],ITeilstreckenNode,ITeilstreckenNode,string,Anschluss,Anschluss,Anschluss,Anschluss,Fließrichtung?,Medium)" />
        public AbwasserTestTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke = null, Fließrichtung? fließrichtung = null)
            : base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke)
        {
            // Renumbers only when the base produced the "-ext" id for the test predecessor.
            // Example: the first such instance in a process gets "1" and the next gets "2".
            if (Merkmale.TeilstreckenId == $"{VorgängerIdFürUnitTests}-ext" && idVonVorgängerTeilstrecke == VorgängerIdFürUnitTests)
            {
                _teilstreckenCounter++;
                Merkmale.TeilstreckenId = $"{_teilstreckenCounter}";
            }

            // A null value keeps whatever flow direction the base set. Otherwise the design flow
            // direction and the design case's direction both get the same value.
            if (fließrichtung != null)
            {
                AuslegungsFließrichtung = fließrichtung.Value;
                AuslegungsFall.Fließrichtung = fließrichtung.Value;
            }
        }

        public AbwasserTestTeilstrecke(Action<TeilstreckenMerkmale> merkmaleModifierAction) : this()
        {
            // Runs after the whole default chain, including renumbering, so the action sees the
            // final Merkmale and can overwrite them. A null action throws NullReferenceException.
            merkmaleModifierAction(Merkmale);
        }

        public const string VorgängerIdFürUnitTests = "VorgängerIdFürUnitTests";
        /// <summary>
        /// The counter is shared by all instances and never reset, so numbers keep rising across
        /// tests in the same process.
        /// </summary>
        private static int _teilstreckenCounter;
    }
}
