/*
 * Declares the four STUDIO-specific DPNI control ids, each pairing an id string with a German
 * display name; StudioToolViewManager maps them to docking locations and uses the id as view name
 * and the display name as header.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.Dpni.ToolViews
{
    #region Klassen

    /// <summary>
    ///     Container für DpniSpezifische ToolViews.
    /// </summary>
    public class StudioDpniControls
    {
        #region Ebenenverwaltung

        /// <summary>
        /// nameof makes the id equal the field name, here "RoomBasedDrawing".
        /// </summary>
        public static ControlId RoomBasedDrawing = new ControlId(nameof(RoomBasedDrawing), "Raumbasiertes Zeichnen");

        #endregion Ebenenverwaltung

        #region 3d-Plan

        public static ControlId Plan3dView = new ControlId(nameof(Plan3dView), "3D-Ansicht");

        #endregion 3d-Plan

        #region Abwasser

        public static ControlId PlanRoofAndCourtAreasManager = new ControlId(nameof(PlanRoofAndCourtAreasManager), "Entwässerungsflächen");

        #endregion Abwasser

        #region Bauteilpalette

        public static ControlId BauteilPalette = new ControlId(nameof(BauteilPalette), "Bauteilpalette");

        #endregion
    }

    #endregion Klassen
}
