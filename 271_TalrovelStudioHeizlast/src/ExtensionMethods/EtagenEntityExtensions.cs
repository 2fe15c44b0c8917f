/*
 * Storey geometry helpers for heat-load calculation. Both the heat-load storey height and the slab
 * thickness add the floor build-up of the storey numbered one higher. GetEtagenPlane turns a
 * storey's finished-floor height, optionally plus that storey height, into a horizontal plane.
 */
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

using Teigha.Geometry;
namespace Talrovel.Studio.Heizlast.ExtensionMethods
{
    internal static class EtagenEntityExtensions
    {
        internal static double GetHeizlastGeschoßHöhe(this EtagenEntity etage, DrawnBuilding drawnBuilding)
        {
            double höheDerNächstenUnterliegenden = TryGetNächsteEtage(etage, drawnBuilding)?.FussbodenAufbau ?? 0;
            // Example: Hoehe 3.0 and FussbodenAufbau 0.1, with the next storey's build-up 0.12,
            // gives 3.02; with no such storey it gives 2.9.
            return etage.Hoehe - etage.FussbodenAufbau + höheDerNächstenUnterliegenden;
        }

        internal static double GetHeizlastDeckendicke(this EtagenEntity etage, DrawnBuilding drawnBuilding)
        {
            double höheDerUnterliegendenOderDarüberliegendenNächsten = TryGetNächsteEtage(etage, drawnBuilding)?.FussbodenAufbau ?? 0;
            // Example: DeckenStaerke 0.2 plus the next storey's build-up 0.12 gives 0.32; with no
            // such storey it gives 0.2.
            return etage.DeckenStaerke + höheDerUnterliegendenOderDarüberliegendenNächsten;
        }

        /// <summary>
        /// The horizontal plane of a storey, in heights from the reference storey's finished floor: at the storey's
        /// finished floor, or at its top (the finished floor plus the heat-load storey height).
        /// </summary>
        internal static Plane GetEtagenPlane(this DrawnBuilding drawnBuilding, int floorNr, bool mitOberkanteFussboden, int bezugsGeschossnummer, double bezugsHoeheFussbodenOberkante)
        {
            var etage = drawnBuilding.GetEtagenDaten(floorNr);
            var hoehe = drawnBuilding.GetHoeheFussbodenOberkante(floorNr, bezugsGeschossnummer, bezugsHoeheFussbodenOberkante)
                        + (mitOberkanteFussboden ? 0 : etage.GetHeizlastGeschoßHöhe(drawnBuilding));
            return new Plane(new Point3d(0, 0, hoehe), Vector3d.ZAxis);
        }

        private static EtagenEntity? TryGetNächsteEtage(EtagenEntity etage, DrawnBuilding drawnBuilding)
        {
            // Looks for the storey with FloorNr one higher. Returns null when none exists, which
            // the callers treat as zero build-up, and throws if two storeys share that number.
            return drawnBuilding.EtagenEntities.SingleOrDefault(et => et.FloorNr == etage.FloorNr + 1);
        }
    }
}
