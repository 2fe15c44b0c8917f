/*
 * Holds one point of a characteristic curve: a setting given as a number or as text, an optional
 * step size and the curve value.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters;

using System.Diagnostics;

[DebuggerDisplay("Einstellung: {EinstellungNumerisch?.ToString() ?? EinstellungAlphanumerisch} => Wert: {Value}, stufenlos={IsStufenloseEinstellung}, SchritteEinstellung={SchritteEinstellung}")]
public class KennlinienPunkt
{
    public double? EinstellungNumerisch { get; set; }
    public double? SchritteEinstellung { get; set; }
    public string? EinstellungAlphanumerisch { get; set; }
    /// <summary>
    /// For example, setting 2.5 with no step or step 0 is continuous, while step 0.5 makes it
    /// stepped, and a text-only setting is never continuous.
    /// </summary>
    public bool IsStufenloseEinstellung => EinstellungNumerisch.HasValue && (!SchritteEinstellung.HasValue || SchritteEinstellung.Value == 0);
    public double? Value { get; set; }
}
