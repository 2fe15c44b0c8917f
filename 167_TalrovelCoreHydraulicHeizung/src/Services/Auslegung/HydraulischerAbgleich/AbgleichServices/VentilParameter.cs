using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
    /// <summary>
    /// Parameter, die ein Regulierventil beschreiben.
    /// </summary>
    public class VentilParameter
    {
        /// <summary>
        /// Parameter, die ein Regulierventil beschreiben.
        /// </summary>
        /// <param name="autorität">Aktuelle Ventilautorität</param>
        /// <param name="autoritätMin">Wertebereich minimal</param>
        /// <param name="autoritätMax">Wertebereich maximal</param>
        /// <param name="druckVerlustMin">Druckverlust minimal</param>
        /// <param name="druckVerlustMax">Druckverlust maximal</param>
        public VentilParameter(Verhältnis autorität, Verhältnis? autoritätMin, Verhältnis? autoritätMax,
            DruckVerlust? druckVerlustMin, DruckVerlust? druckVerlustMax)
        {
            // Only the authority and the pressure loss bounds can be changed after construction;
            // the authority range stays fixed.
            Autorität = autorität;
            AutoritätMin = autoritätMin;
            AutoritätMax = autoritätMax;
            DruckVerlustMin = druckVerlustMin;
            DruckVerlustMax = druckVerlustMax;
        }

        /// <summary>
        /// This is a shared static field and Autorität is settable, so a change made through Empty
        /// is seen by every user of it.
        /// </summary>
        public static VentilParameter Empty = new VentilParameter(Verhältnis.Zero, null, null, null, null);

        public Verhältnis Autorität { get; set; }

        public Verhältnis? AutoritätMin { get; }

        public Verhältnis? AutoritätMax { get; }

        public DruckVerlust? DruckVerlustMin { get; set; }

        public DruckVerlust? DruckVerlustMax { get; set; }
    }
}
