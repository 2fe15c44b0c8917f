/*
 * Adds HatRegelDifferenz, which is true only when the armature's HeatingValveAssemblyType is
 * Dynamisch or Statisch_Stetig. Every other type yields false.
 */
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Extensions;

internal static class HeizungsArmaturExtensions
{
    internal static bool HatRegelDifferenz(this IHeizungsArmatur heizungsArmatur) => heizungsArmatur.HeatingValveAssemblyType ==  HeatingValveAssemblyType.Dynamisch || heizungsArmatur.HeatingValveAssemblyType == HeatingValveAssemblyType.Statisch_Stetig;
}
