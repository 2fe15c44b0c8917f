/*
 * Delegate type that takes no arguments and returns nothing.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public delegate void AddRoofAreaCallback();
