/*
 * Fills in the pressure values of each drainage flow path in place: its available pressure is set
 * to the path's geodetic pressure, and its start height difference is stored together with the
 * pressure derived from it.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class VerfügbarerDruckErmittlungsRegel
    {
        public void ErmittleVerfügbareDrücke(IEnumerable<DruckentwässerungsFließweg> fließwege)
        {
            foreach (var fließweg in fließwege)
                ErmittleVerfügbarenDruck(fließweg);
        }

        private void ErmittleVerfügbarenDruck(DruckentwässerungsFließweg fließweg)
        {
            fließweg.VerfügbarerDruck = fließweg.GetGeodätischenDruck();
            fließweg.AnlaufHöhenDifferenz = fließweg.GetAnlaufHöhenDifferenz();
            // Reads the difference just assigned above, so the stored height and the stored
            // pressure always describe the same value.
            fließweg.AnlaufDruck = Druck.FromHeight(fließweg.AnlaufHöhenDifferenz.Value);
        }
    }
}
