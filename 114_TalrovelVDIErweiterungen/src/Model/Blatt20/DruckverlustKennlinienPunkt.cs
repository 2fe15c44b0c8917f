using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.VDIErweiterungen.Model.Blatt20
{
    /// <summary>
    /// Ein Punkt einer Druckverlustkennlinie: Volumenstrom und der Druckverlust bei diesem Volumenstrom.
    /// </summary>
    public class DruckverlustKennlinienPunkt
    {
        public Volumenstrom Volumenstrom { get; set; }

        public DruckVerlust DruckVerlust { get; set; }
    }
}
