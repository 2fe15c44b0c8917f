/*
 * Component record of a transition from pressure drainage into a partly filled pipe. It holds the
 * number and type of its waste-water system and the Nennweite it passes to.
 */
using System;
using System.ComponentModel;

using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Der Übergang einer Druckentwässerung in eine teilgefüllte Leitung (Teilfüllungsübergang): Anfang eines
    /// Abwasser-Systems, mit der Nennweite, auf die übergegangen wird.
    /// </summary>
    [Serializable, DisplayName("Teilfüllungsübergang")]
    public sealed class Teilfüllungsübergang : Allgemein.Component
    {
        /// <summary>
        /// Only a ComponentData constructor exists, and the three extra values are stored
        /// unchanged.
        /// </summary>
        public Teilfüllungsübergang(ComponentData.ComponentData componentData, int abwassersystem, string abwassersystemtyp, int übergangsNennweite)
            : base(componentData)
        {
            AbwasserSystem = abwassersystem;
            AbwasserSystemTyp = abwassersystemtyp;
            ÜbergangsNennweite = übergangsNennweite;
        }

        /// <summary>
        /// The ValueDescription texts label the values; none of the three carries a unit or format.
        /// </summary>
        [ValueDescription("Nummer des Abwasser-Systems")]
        public Int32 AbwasserSystem { get; }

        [ValueDescription("Typ des Abwasser-Systems")]
        public String AbwasserSystemTyp { get; }

        [ValueDescription("Nennweite des Übergangs")]
        public Int32 ÜbergangsNennweite { get; }
    }
}
