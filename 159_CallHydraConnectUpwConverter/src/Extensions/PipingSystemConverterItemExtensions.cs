using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using CalHydraConnect.DimensioningService.Extensions;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
using Talrovel.Api.Upw;

namespace CallHydraConnect.UpwConverter.Extensions;

public static class PipingSystemConverterItemExtensions
{
    private static readonly PartType[] PartTypesWhoMappedToPipes = [PartType.Jog, PartType.Elbow];
    
    /// <summary>
    /// Gets a dictionary with medium as key and the family instances of the pipe system converter items as value.
    /// Fittings will only be returned if they were not part of a pipe run.
    /// </summary>
    public static IDictionary<UpwMedium, FamilyInstanceWrapper[]> GetMediumFamilyInstances(
        this IEnumerable<PipingSystemConverterItem> pipingSystemConverterItems)
    {
        var ret = new Dictionary<UpwMedium, FamilyInstanceWrapper[]>();
            
        foreach (var pipingSystemConverterItem in pipingSystemConverterItems)
        {
            var familyInstances = pipingSystemConverterItem.PipingSystem
                .GetFamilyInstances()
                .Where(f =>
                {
                    // fittings that are included in pipe runs, will be ignored 
                    if (f.IsFitting())
                    {
                        return f.MEPModel is MechanicalFitting fitting && !PartTypesWhoMappedToPipes.Contains(fitting.PartType);
                    }
                    return true;
                })
                .Select(fi => new FamilyInstanceWrapper(fi))
                .ToArray();
                    
            if (ret.TryGetValue(pipingSystemConverterItem.Medium, out var mediumPipes))
            {
                ret[pipingSystemConverterItem.Medium] = mediumPipes.Concat(familyInstances).ToArray();
            }
            else
            {
                ret.Add(pipingSystemConverterItem.Medium, familyInstances);
            }
        }

        return ret;
    }

}
