/*
 * String ids that name solution actions offered for heating-load errors. Keeping them as shared
 * constants lets the code that offers a solution and the code that carries it out use the same
 * text.
 */
namespace Talrovel.Studio.Heizlast.Errors.Solutions
{
    /// <summary>
    /// This class defines constants for Ids that addresse solutions.
    /// </summary>
    public static class HeizlastSolutionIds
    {
        public const string CreateNewDormerWall = "createNewDormerWall";
        public const string CreateVirtualWallMessage = "createVirtualWallMessage";
        public const string ShowElement = "showElement";
        public const string ShowWalls = "showWalls";
        public const string RemoveHeatingSurfaceAllocation = "removeHeatingSurfaceAllocation";
        public const string MarkDefectiveDormer = "markDefectiveDormer";
        public const string ConnectRoofs = "connectRoofs";
        public const string MarkSurfaces = "MarkSurfaces";
    }
}
