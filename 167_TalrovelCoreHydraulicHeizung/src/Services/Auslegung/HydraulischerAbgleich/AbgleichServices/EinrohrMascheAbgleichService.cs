/*
 * Splits a total mass flow between two parallel branches by bisection on the share z of branch 1,
 * seeking equal pressure losses from the two supplied functions. It assumes each loss rises with
 * its own flow.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
    internal class EinrohrMascheAbgleichService
    {
        public static void GleicheAb(
            Func<Massenstrom, DruckVerlust> getDruckverlust1, 
            Func<Massenstrom, DruckVerlust> getDruckverlust2, 
            Massenstrom massenstrom,
            out Massenstrom massenstrom1, 
            out Massenstrom massenstrom2)
        {
            var x1 = Verhältnis.Zero;
            var x2 = Verhältnis.Eins;
            var z = (x1 + x2) / 2.0;

            do
            {
                massenstrom1 = massenstrom * z.Value;
                massenstrom2 = massenstrom - massenstrom1;
                var dv1 = getDruckverlust1(massenstrom1);
                var dv2 = getDruckverlust2(massenstrom2);

                // A lower loss in branch 2 means branch 1 carries too much, so the upper bound
                // drops to z. Otherwise the lower bound rises to z.
                if (dv2 < dv1)
                {
                    x2 = z;
                }
                else
                {
                    x1 = z;
                }

                z = (x1 + x2) / 2.0;
            }
            while (x2.InProzent - x1.InProzent > 1.0);
        }
    }
}
