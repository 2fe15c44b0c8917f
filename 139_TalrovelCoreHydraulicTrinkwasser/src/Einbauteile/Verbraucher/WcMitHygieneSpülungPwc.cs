/*
 * Models a WC with hygiene flushing as a single consumer whose pressure and flushing values are
 * constants that do not depend on the assigned product.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.WC_mit_HS_Pwc)]
    public class WcMitHygieneSpülungPwc : EinzelVerbraucherPwc, IRuheDruckValidierbar, IEditSpülRelevanzNotAllowed
    {
        public Druck? MaximalerRuheDruck
        {
            // Returns null, so no maximum static pressure is given for this consumer.
            get { return null; }
        }

        public Druck? MinimalerRuheDruck
        {
            // 1500 hPa equals 1.5 bar.
            get { return Druck.FromHPa(1500); }
        }

        /// <summary>
        /// Gibt den zu dimensionierenden Spül-Volumenstrom zurück.
        /// </summary>
        public Volumenstrom SpülVolumenstrom
        {
            // A constant 5 l/min, independent of Merkmale and of the product.
            get { return Volumenstrom.FromLtrProMin(5); }
        }
    }
}
