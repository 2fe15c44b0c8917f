using System;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Base for two-port inline parts whose pressure loss follows from a single resistance
    /// coefficient; subclasses supply only the coefficient per flow direction.
    /// </summary>
    [Serializable]
    public abstract class EinbauteilMitZetaWert : BauteilMitZweiAnschlüssen, IEinzelWiderstandMitZetaWert
    {
        /// <summary>
        /// The flow direction of the pipe section is passed so a subclass may return a different
        /// coefficient per direction.
        /// </summary>
        public abstract ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung);

        /// <summary>
        /// Computes the loss from coefficient, fluid density at the given temperature and flow
        /// velocity in the given inner diameter.
        /// </summary>
        public virtual DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
        {
            var zetaWert = GetZetaWert(teilstreckenFließrichtung);

            // A zero coefficient returns zero at once, so fluid, temperature and diameter are not
            // evaluated in that case.
            if (zetaWert == ZetaWert.Zero)
            {
                return DruckVerlust.Zero;
            }

            var dichte = fluid.GetDichte(temperatur);

            // The flow velocity: volume flow divided by the cross
            // section of the inner diameter.
            var strömungsGeschwindigkeit = auslegungsVolumenstrom.GetStrömungsGeschwindigkeit(innenDurchMesser.Querschnitt);

            var druckverlust = HydraulicCalculator.BerechneDruckverlust(zetaWert, strömungsGeschwindigkeit, dichte);

            return druckverlust;
        }
    }

    /// <summary>
    /// Besonderheit dieser Klasse ist, dass sie die Merkmale anstatt vom Type <see cref="BauteilMerkmale"/> von einem Type 
    /// hält, der von <see cref="BauteilMerkmale"/> ableitet.
    /// </summary>
    [Serializable]
    public abstract class EinbauteilMitZetaWert<TMerkmale> : EinbauteilMitZetaWert
        where TMerkmale : BauteilMerkmale, new()
    {
        /// <summary>
        /// The typed features are created here so Merkmale is never null after construction;
        /// TMerkmale needs a parameterless constructor for this.
        /// </summary>
        protected EinbauteilMitZetaWert()
        {
            Merkmale = new TMerkmale();
        }

        //Hier wird der new-Befehl benötigt, da der Type der neuen Eigenschaft ein anderer ist (abgeleiteter Type) als der
        //der Eigenschaft in der Basisklasse (BauteilMitMerkmalen).
        [System.ComponentModel.ReadOnly(true)]
        public new TMerkmale Merkmale
        {
            // The cast throws if something assigns a base-typed features object that is not a
            // TMerkmale.
            get { return (TMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }
    }
}
