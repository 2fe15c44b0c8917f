/*
 * Creates drinking-water pipe connections: plain water by default, or named hot (PWH) and cold
 * (PWC) connections through two factory methods.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse
{
    [Serializable]
    public class TrinkwasserAnschluss : HydraulikAnschluss
    {
        /// <summary>
        /// Chains to the parameterless constructor first, so Medium is water before the connection
        /// type is applied.
        /// </summary>
        public TrinkwasserAnschluss(Anschlusstyp anschlusstyp = Anschlusstyp.Undefinierter) : this()
        {
            Anschlusstyp = anschlusstyp;
        }

        public TrinkwasserAnschluss()
        {
            Medium = Medium.Wasser;
        }

        public static Anschluss CreatePwh(Anschlusstyp anschlusstyp = Anschlusstyp.Entnahme)
        {
            // The initializer runs after the constructor and replaces the default medium with hot
            // water.
            return new TrinkwasserAnschluss()
            {
                Anschlusstyp = anschlusstyp,
                Medium = Medium.PWH,
                Name = "PWH"
            };
        }

        public static Anschluss CreatePwc(Anschlusstyp anschlusstyp = Anschlusstyp.Entnahme)
        {
            return new TrinkwasserAnschluss()
            {
                Anschlusstyp = anschlusstyp,
                Medium = Medium.PWC,
                Name = "PWC"
            };
        }
    }
}
