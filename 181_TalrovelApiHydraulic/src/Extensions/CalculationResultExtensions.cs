/*
 * Resolves the cross-references inside a CalculationResult: flow paths list section ids, sections
 * list CAD handles, and these helpers turn them into Section and Component objects through lookup
 * dictionaries. Callers build the dictionaries once with GetSectionsDictionary and
 * GetComponentsDictionary and pass them to the conversion methods, which skip ids or handles with
 * no entry instead of throwing. On top of this, TryGetFirstBauteilOfType and TryGetVerbraucher
 * search a flow path's sections for components, and GetWeitereFließwegeZumSelbenVerbraucher finds
 * related drinking-water flow paths by running number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Trade.PotableWater;

namespace Talrovel.Api.Hydraulic.Extensions;

public static class CalculationResultExtensions
{
    /// <summary>
    /// Keeps input order and drops handles missing from the dictionary, so the result can be
    /// shorter than the input but never holds null.
    /// </summary>
    public static IEnumerable<Component> ConvertToComponents(this IEnumerable<CadHandle>      cadHandles,
                                                             IDictionary<CadHandle, Component> dictionary)
    {
        var components = new List<Component>();

        foreach (var cadHandle in cadHandles)
        {
            var convertedComponent = cadHandle.TryConvertToComponent(dictionary);

            if (convertedComponent is not null)
            {
                components.Add(convertedComponent);
            }
        }

        return components;
    }

    /// <summary>
    /// Drops ids that are missing or whose section is not a T, so asking for a subtype filters as
    /// well as resolves.
    /// </summary>
    public static IEnumerable<T> ConvertToSectionsOfType<T>(this IEnumerable<SectionId>              sectionIds,
                                                            IDictionary<SectionId, Section> dictionary)
        where T : Section
    {
        var sections = new List<T>();

        foreach (var sectionId in sectionIds)
        {
            var convertedSection = sectionId.TryConvertToSectionOfType<T>(dictionary);

            if (convertedSection is not null)
            {
                sections.Add(convertedSection);
            }
        }

        return sections;
    }

    /// <summary>
    /// ToDictionary throws ArgumentException if two components share a BauteilHandle; the same
    /// holds for sections sharing an Id below.
    /// </summary>
    public static IDictionary<CadHandle, Component> GetComponentsDictionary(this CalculationResult result)
    {
        return result.Components.ToDictionary(c => c.BauteilHandle, c => c);
    }

    public static IDictionary<SectionId, Section> GetSectionsDictionary(this CalculationResult result)
    {
        return result.Sections.ToDictionary(s => s.Id, s => s);
    }

    /// <summary>
    /// The property holds running numbers separated by ';', e.g. "3;7" gives {3, 7} and returns the
    /// terminated potable-water flow paths with LaufendeNummer 3 or 7; null or empty gives an empty
    /// array.
    /// </summary>
    public static IEnumerable<PotableWaterTerminatedFlowpath> GetWeitereFließwegeZumSelbenVerbraucher(
        this CalculationResult result,
        PotableWaterTerminatedFlowpath flowpath)
    {
        if (string.IsNullOrEmpty(flowpath.WeitereFließwegeZumSelbenVerbraucher))
        {
            return Array.Empty<PotableWaterTerminatedFlowpath>();
        }

        // Every piece must parse as an integer; an empty piece, as from a trailing ';', makes
        // Convert.ToInt32 throw FormatException, and duplicates collapse in the set.
        var nummern = new HashSet<int>(
                                       flowpath.WeitereFließwegeZumSelbenVerbraucher
                                               .Split(';')
                                               .Select(s => Convert.ToInt32(s)));

        // The query is lazy, so it reads result.Flowpaths each time it is enumerated; the passed
        // flowpath itself is returned only if its own number is listed.
        return result.Flowpaths
                     .OfType<PotableWaterTerminatedFlowpath>()
                     .Where(fw => nummern.Contains(fw.LaufendeNummer));
    }

    public static Component? TryConvertToComponent(this                                CadHandle                         cadHandle,
                                                   IDictionary<CadHandle, Component> dictionary)
    {
        if (dictionary.TryGetValue(cadHandle, out var convertedComponent))
        {
            return convertedComponent;
        }

        return null;
    }

    /// <summary>
    /// Returns null both for an unknown id and for a section of another type, so callers cannot
    /// tell the two cases apart.
    /// </summary>
    public static T? TryConvertToSectionOfType<T>(this SectionId sectionId, IDictionary<SectionId, Section> dictionary)
        where T : Section
    {
        if (dictionary.TryGetValue(sectionId, out var convertedSection))
        {
            return convertedSection as T;
        }

        return null;
    }

    /// <summary>
    /// Components come back in the order of the section's CadHandles, with unknown handles skipped.
    /// </summary>
    public static IEnumerable<T> TryGetBauteileOfType<T>(this Section            section,
                                                         IDictionary<CadHandle, Component> componentsDictionary)
        where T : Component
    {
        var components = section.CadHandles.ConvertToComponents(componentsDictionary);

        return components.OfType<T>();
    }

    /// <summary>
    /// Walks sections in flow path order and returns the first T from the earliest section holding
    /// one; unknown section ids are skipped, and null means no section has a T.
    /// </summary>
    public static T? TryGetFirstBauteilOfType<T>(this                                         Flowpath            flowpath,
                                                 IDictionary<SectionId, Section> sectionsDictionary,
                                                 IDictionary<CadHandle, Component>     componentsDictionary)
        where T : Component
    {
        foreach (var sectionId in flowpath.SectionIds)
        {
            var section = sectionId.TryConvertToSectionOfType<Section>(sectionsDictionary);

            if (section is not null)
            {
                var baumteileVomTyp = section.TryGetBauteileOfType<T>(componentsDictionary);

                var baumteil = baumteileVomTyp.FirstOrDefault();

                if (baumteil is not null)
                {
                    return baumteil;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Looks only at the last section of the path. An Einzelverbraucher wins over a
    /// Mischverbraucher even if the latter comes later; within each kind the last one in handle
    /// order is taken. Last() throws InvalidOperationException if SectionIds is empty.
    /// </summary>
    public static Component? TryGetVerbraucher(this PotableWaterTerminatedFlowpath flowpath,
                                               IDictionary<SectionId, Section>                    sectionsDictionary,
                                               IDictionary<CadHandle, Component>                  componentsDictionary)
    {
        var lastSection = flowpath.SectionIds.Last()
                                  .TryConvertToSectionOfType<Section>(sectionsDictionary);

        if (lastSection is null)
        {
            return null;
        }

        // ToArray resolves the handles once so the two type searches below do not each repeat the
        // lookup.
        var lastComponents = lastSection.CadHandles.ConvertToComponents(componentsDictionary).ToArray();

        var einzelVerbraucher = lastComponents.OfType<Einzelverbraucher>()
                                              .LastOrDefault();

        if (einzelVerbraucher is not null)
        {
            return einzelVerbraucher;
        }

        var mischVerbraucher = lastComponents.OfType<Mischverbraucher>()
                                             .LastOrDefault();

        if (mischVerbraucher is not null)
        {
            return mischVerbraucher;
        }

        return null;
    }
}
