/*
 * Contract for components that expose a built-in slope as a length.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IBauteilMitInhärenterSteigung
    {
        Länge InhärenteSteigung { get; }
    }
}
