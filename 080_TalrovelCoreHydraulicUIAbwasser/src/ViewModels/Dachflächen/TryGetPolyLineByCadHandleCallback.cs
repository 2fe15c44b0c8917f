/*
 * Delegate that maps a handle string to an IRoofPolyLine.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public delegate IRoofPolyLine TryGetPolyLineByCadHandleCallback(string handle);
