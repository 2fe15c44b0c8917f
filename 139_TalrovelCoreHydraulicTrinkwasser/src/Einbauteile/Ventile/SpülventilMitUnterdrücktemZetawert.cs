/*
 * A Spülventil whose hydraulic contribution is forced to nothing. The zeta value is set to zero,
 * and the pressure-loss calculation returns zero regardless of fluid, flow or geometry. One
 * constructor takes a factory for the Merkmale and hands it to SetMerkmaleFunc.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    public class SpülventilMitUnterdrücktemZetawert : Spülventil
    {
        public SpülventilMitUnterdrücktemZetawert(Func<SpülventilMerkmale> merkmaleFunc)
        {
            SetMerkmaleFunc(merkmaleFunc);
        }

        /// <summary>
        /// Leaves the Merkmale source as the base class sets it, since no factory is supplied.
        /// </summary>
        public SpülventilMitUnterdrücktemZetawert()
        {
        }

        public override void SetzeZetaWert(
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            Durchmesser innenDurchMesser)
        {
            ZetaWert = ZetaWert.Zero;
        }

        public override DruckVerlust BerechneDruckverlust(
            IFluid fluid,
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            Durchmesser innenDurchMesser,
            Fließrichtung teilstreckenFließrichtung)
        {
            return DruckVerlust.Zero;
        }

    }
}
