using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Design data of a fluid-carrying section and its parts in flow direction.
    /// </summary>
    public partial class Teilstrecke
    {
        /// <summary>
        /// The liner pipe drawn into the pipe, or null; with a liner the flow runs in the annular gap.
        /// </summary>
        public IRohr InlinerRohr { get; set; }

        /// <summary>
        /// The temperature the section is designed for; set by the design from the fluid temperature.
        /// </summary>
        public Temperatur? AuslegungsTemperatur { get; set; }

        /// <summary>
        /// Set when the pipe of the section is already chosen before the general sizing.
        /// </summary>
        public bool IstVorDimensioniert { get; set; }

        /// <summary>
        /// Set by the detection when the section belongs to a circulation.
        /// </summary>
        public bool IstZirkulierend { get; set; }

        /// <summary>
        /// A section that runs only inside one component: all its parts are sub-parts of the same main component.
        /// </summary>
        public bool IstBauteilInterneTeilstrecke =>
            _einbauteile.Any() && _einbauteile.All(e => e.HauptBauteil != e && e.HauptBauteil == _einbauteile[0].HauptBauteil);

        /// <summary>
        /// The parts of the section in the given flow direction, as each part reports its own parts
        /// for that direction; parts that report none for it (zero count) are left out.
        /// </summary>
        public IEnumerable<Einbauteil> GetEinbauteile(Fließrichtung fließrichtung)
        {
            var inFließrichtung = fließrichtung == Fließrichtung.VonEndeNachStart
                ? Enumerable.Reverse(_einbauteile)
                : _einbauteile;
            return inFließrichtung.SelectMany(e => e.GetTeilstreckenEinbauteile(fließrichtung))
                .Where(_einbauteile.Contains)
                .Distinct()
                .ToArray();
        }

        /// <summary>
        /// The connection at which the flow enters the section: the node-facing connection of the
        /// part at the start node (its inlet in start-to-end order), or at the end node (its outlet)
        /// when the flow runs from end to start. A part with one connection at an end of the section (a
        /// sewer connection) has only that connection, which the detection hands on as the other one.
        /// </summary>
        public Anschluss GetEingangsAnschluss(Fließrichtung fließrichtung) =>
            fließrichtung == Fließrichtung.VonEndeNachStart ? AusgangVonBauteilAnEndNode ?? EingangVonBauteilAnEndNode : EingangVonBauteilAnStartNode ?? AusgangVonBauteilAnStartNode;

        /// <summary>
        /// The connection at which the flow leaves the section, the node-facing connection at the other end.
        /// </summary>
        public Anschluss GetAusgangsAnschluss(Fließrichtung fließrichtung) =>
            fließrichtung == Fließrichtung.VonEndeNachStart ? EingangVonBauteilAnStartNode ?? AusgangVonBauteilAnStartNode : AusgangVonBauteilAnEndNode ?? EingangVonBauteilAnEndNode;
    }
}
