/*
 * Insert orientation, horizontal or vertical, with zero meaning unspecified.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement
{
    public enum InsertOrientation
    {
        /// <summary>
        /// Unbestimmt.
        /// </summary>
        Unspecified = 0,
        Horizontally = 1,
        Vertically = 2
    }
}
