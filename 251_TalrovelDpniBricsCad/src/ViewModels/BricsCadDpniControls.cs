/*
 * Declares panel identifiers, each pairing a key with a German display title; the fields are
 * public static but not readonly, so callers share one instance each.
 */
using Talrovel.Common.ViewManagement;

namespace Talrovel.Dpni.BricsCad.ViewModels;

static class BricsCadDpniControls
{
    public static ControlId RoomBasedDrawing = new ControlId("RoomBasedDrawing", "Raumbasiertes Zeichnen");
    public static ControlId Plan3dView = new ControlId("Plan3dView", "3D-Ansicht");
    public static ControlId PlanRoofAndCourtAreasManager = new ControlId("PlanRoofAndCourtAreasManager", "Entwässerungsflächen");
    public static ControlId BauteilPalette = new ControlId("BauteilPalette", "Bauteilpalette");
}
