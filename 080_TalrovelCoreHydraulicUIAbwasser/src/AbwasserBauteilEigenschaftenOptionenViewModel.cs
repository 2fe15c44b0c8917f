using System;
using Talrovel.Core.Hydraulic.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// The wastewater component-property options stored in the options repository: fixture
    /// pattern, pre-wall system (both "Neutral" by default) and whether material extracts use
    /// measured-over lengths.
    /// </summary>
    [Serializable]
    public class AbwasserBauteilEigenschaftenOptionenViewModel
    {
        public AusstattungsMusterId AusstattungsMusterId { get; set; } = new AusstattungsMusterId("Neutral");

        public string VorwandSystemId { get; set; } = "Neutral";

        public bool MaterialauszugMitÜbermessenenLängen { get; set; } = true;
    }
}
