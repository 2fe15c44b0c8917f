/*
 * Groups view models of adjustable components under a type name and a display name; all three
 * values are fixed at construction.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Einstellliste;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste;

public class BauteilGruppe(
    string                                 typName,
    IEnumerable<EinstellbaresBauteilViewModel> bauteile,
    string                                 displayName)
{
    /// <summary>
    /// The spread copies the sequence into a new array once, so later changes to the source
    /// sequence are not seen here.
    /// </summary>
    public EinstellbaresBauteilViewModel[] Bauteile { get; } = [.. bauteile];
    public string                          TypName { get; } = typName;
    public string                          DisplayName { get; } = displayName;
}
