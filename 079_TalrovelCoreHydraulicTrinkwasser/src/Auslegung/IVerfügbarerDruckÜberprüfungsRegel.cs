/*
 * Declares a single check of the available pressure on an IAuslegungsErgebnis; it returns nothing.
 */
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    public interface IVerfügbarerDruckÜberprüfungsRegel
    {
        void PrüfeVerfügbarenDruck(IAuslegungsErgebnis auslegungsErgebnis);
    }
}
