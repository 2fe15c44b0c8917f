/*
 * Sets the available pipe-friction pressure difference on each drawing flow path from that path's
 * own calculation. Negative values are clamped to zero. The method is virtual so the rule can be
 * overridden.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    internal class VerfügbareDruckDifferenzErmittlungsRegel
    {
        public virtual void BestimmeVerfügbareRohrreibungsDruckDifferenz(IEnumerable<IPwcPwhEntnahmeFließweg> fließwege)
        {
            foreach (var fließweg in fließwege)
            {
                UpdateFließwegDruckDifferenz(fließweg);
            }
        }

        private void UpdateFließwegDruckDifferenz(IPwcPwhEntnahmeFließweg fließweg)
        {
            var verfügbareRohrreibungsdruckdifferenz = fließweg.BerechneVerfügbareRohrreibungsDruckdifferenz();
            // A path whose losses exceed its supply, for example −20 hPa, is stored as 0 hPa. The
            // check that follows then sees 0 hPa per metre and raises its warning.
            if (verfügbareRohrreibungsdruckdifferenz <= Druck.Zero)
            {
                verfügbareRohrreibungsdruckdifferenz = Druck.Zero;
            }
            fließweg.VerfügbareRohrreibungsDruckdifferenz = verfügbareRohrreibungsdruckdifferenz;

        }
    }
}
