/*
 * Builds DruckentwässerungsTeilstrecke objects for unit tests through a chain of constructors that
 * all end in the eight-argument constructor, which calls the base class. The shorter overloads
 * fill in missing connectors from the first and last component and pass the fixed predecessor id.
 * The full constructor turns that id into a sequential number taken from a static counter that
 * every instance shares. The node-taking overload then registers the new section with its start
 * and end nodes.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Rhino.Mocks;

namespace Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen
{
    public sealed class DruckentwässerungsTestTeilstrecke : DruckentwässerungsTeilstrecke
    {
        /// <summary>
        /// Passed as the predecessor id by every convenience overload, so the full constructor can
        /// tell it was reached through them.
        /// </summary>
        public const string VorgängerIdFürUnitTests = "VorgängerIdFürUnitTests";
        /// <summary>
        /// Static and never reset, so numbering continues across every test that runs in the same
        /// process.
        /// </summary>
        private static int _teilstreckenCounter;

        public DruckentwässerungsTestTeilstrecke() : this(default(Medium))
        {
        }

        /// <summary>
        /// Creates a section with no components, so all four connectors are null.
        /// </summary>
        public DruckentwässerungsTestTeilstrecke(Medium medium)
            : this(new Einbauteil[] { }, medium, null, null, null, null, VorgängerIdFürUnitTests)
        {
        }

        /// <summary>
        /// With components, the first component supplies both start-node connectors and the last
        /// supplies both end-node connectors; with one component, both pairs come from the same
        /// part. Each element must be a RohrnetzBauteil, or the cast throws InvalidCastException.
        /// </summary>
        public DruckentwässerungsTestTeilstrecke(params Einbauteil[] einbauteile)
            : this(
                einbauteile, Medium.Abwasser, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.First() : null,
                einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.Last() : null,
                einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.First() : null,
                einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.Last() : null,
                VorgängerIdFürUnitTests)
        {
        }

        public DruckentwässerungsTestTeilstrecke(Medium medium, params Einbauteil[] einbauteile)
            : this(
                einbauteile, medium, einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.First() : null,
                einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.Last() : null,
                einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.First() : null,
                einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.Last() : null,
                VorgängerIdFürUnitTests)
        {
        }

        public DruckentwässerungsTestTeilstrecke(
            ITeilstreckenNode startNode = null,
            ITeilstreckenNode endNode = null,
            string teilstreckenId = null)
            : this(
                new Einbauteil[] { },
                startNode,
                endNode,
                teilstreckenId)
        {
        }

        /// <summary>
        /// A connector passed explicitly wins over the one taken from the components; a null
        /// component array becomes an empty one.
        /// </summary>
        public DruckentwässerungsTestTeilstrecke(
            Einbauteil[] einbauteile,
            ITeilstreckenNode startNode = null,
            ITeilstreckenNode endNode = null,
            string teilstreckenId = null,
            Anschluss eingangVonBauteilAnStartNode = null,
            Anschluss ausgangVonBauteilAnStartNode = null,
            Anschluss eingangVonBauteilAnEndNode = null,
            Anschluss ausgangVonBauteilAnEndNode = null,
            Fließrichtung? fließrichtung = null,
            Medium medium = default(Medium))
            : this(
                einbauteile ?? new Einbauteil[] { },
                medium,
                eingangVonBauteilAnStartNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.First() : null),
                ausgangVonBauteilAnStartNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.Last() : null),
                eingangVonBauteilAnEndNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.First() : null),
                ausgangVonBauteilAnEndNode ?? (einbauteile != null && einbauteile.Any() ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.Last() : null),
                VorgängerIdFürUnitTests,
                fließrichtung)
        {
            // The caller's id replaces the counter-based id, but only when one is given.
            if (teilstreckenId != null)
            {
                Merkmale.TeilstreckenId = teilstreckenId;
            }
            if (startNode != null)
            {
                StartNode = startNode;
                // Registration happens after the base constructor and the id assignment, so the
                // node receives a fully built section.
                StartNode.Add(this);
            }

            if (endNode != null)
            {
                EndNode = endNode;
                EndNode.Add(this);
            }
        }
        /// <summary>
        /// Passing fließrichtung overrides the flow direction in two places; when it is null,
        /// whatever the base constructor set is kept.
        /// </summary>
        public DruckentwässerungsTestTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke = null, Fließrichtung? fließrichtung = null)
            : base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke)
        {
            // Renumbering happens only when both the predecessor id is the test marker and the id
            // ends up as the marker plus "-ext". For example, the first two such sections in a run
            // get ids "1" and "2".
            if (Merkmale.TeilstreckenId == "VorgängerIdFürUnitTests-ext" && idVonVorgängerTeilstrecke == VorgängerIdFürUnitTests)
            {
                _teilstreckenCounter++;
                Merkmale.TeilstreckenId = _teilstreckenCounter.ToString();
            }

            if (fließrichtung.HasValue)
            {
                AuslegungsFließrichtung = fließrichtung.Value;
                AuslegungsFall.Fließrichtung = fließrichtung.Value;
            }
        }
        /// <summary>
        /// Runs after the parameterless chain, so the action sees, and can overwrite, the
        /// counter-based id.
        /// </summary>
        public DruckentwässerungsTestTeilstrecke(Action<TeilstreckenMerkmale> merkmaleModifierAction) : this()
        {
            merkmaleModifierAction(Merkmale);
        }
    }
}
