/*
 * Delegate that receives a component id and a drain count.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public delegate void PlaceRoofDrainsInDrawingCallback(string componentId, int count);
