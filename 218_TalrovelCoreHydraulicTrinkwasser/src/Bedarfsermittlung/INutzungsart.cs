/*
 * Describes a usage type by id, name and description, flags whether it is standard, exposes its
 * formula as text and turns a summed volume flow into a peak volume flow.
 */
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung
{
    public interface INutzungsart
    {
        string Description { get; }
        string NutzungsartId { get; }
        bool IsStandardNutzungsart { get; }
        string Name { get; }
        string GetFormelString();
        Volumenstrom BerechneSpitzenVolumenstrom(Volumenstrom summenVolumenstrom);
    }
}
