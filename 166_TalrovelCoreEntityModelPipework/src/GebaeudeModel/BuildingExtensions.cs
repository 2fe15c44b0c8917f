using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.EntityModel.Pipework.GebaeudeModel
{
    /// <summary>
    /// Höhen der Etagen eines Gebäudes, bezogen auf die Bezugsetage und die Höhe ihrer Fußbodenoberkante.
    /// </summary>
    public static class BuildingExtensions
    {
        /// <summary>
        /// Gibt die Höhe der Fußbodenoberkante der Etage zurück: über der Bezugsetage die Bezugshöhe plus die Höhen der
        /// Etagen darunter (ab der Bezugsetage), darunter die Bezugshöhe minus die Höhen der Etagen bis zur Bezugsetage.
        /// </summary>
        public static double GetHoeheFussbodenOberkante(this IEnumerable<Etage> etagen, int etagenNr, int bezugsGeschossnummer,
                                                        double bezugsHoeheFussbodenOberkante = 0)
        {
            if (etagenNr >= bezugsGeschossnummer)
            {
                return bezugsHoeheFussbodenOberkante + etagen
                    .Where(etage => etage.FloorNr < etagenNr && etage.FloorNr >= bezugsGeschossnummer)
                    .Sum(etage => etage.Hoehe);
            }

            return bezugsHoeheFussbodenOberkante - etagen
                .Where(etage => etage.FloorNr >= etagenNr && etage.FloorNr < bezugsGeschossnummer)
                .Sum(etage => etage.Hoehe);
        }

        /// <summary>
        /// Gibt die Höhe der Fußbodenoberkante einer gezeichneten Etage zurück.
        /// </summary>
        public static double GetHoeheFussbodenOberkante(this DrawnBuilding building, int etagenNr, int bezugsGeschossnummer,
                                                        double bezugsHoeheFussbodenOberkante)
        {
            return building.Etagen.GetHoeheFussbodenOberkante(etagenNr, bezugsGeschossnummer, bezugsHoeheFussbodenOberkante);
        }
    }
}
