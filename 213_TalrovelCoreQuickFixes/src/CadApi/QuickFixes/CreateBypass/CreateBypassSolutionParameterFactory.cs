/*
 * Turns an invalid-section exception into quick-fix solution parameters, and turns such parameters
 * back into entity actions. GetDataFromException chooses the sections, the parallel collector
 * length and the missing-bypass flag from the exception type. CreateByPassActions passes these to
 * UmgehungsLüftungsGenerierungsService and returns null on any failure. The private
 * CreateSolutionParameters stores each action as an id plus a semicolon-separated value.
 * CreateActionsFromSolutionParameters parses that value by field position, so the writers and the
 * parser must keep the same field order for each id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.QuickFixes.Solutions;
using Talrovel.Messages.Contracts;
using Talrovel.Core.CadApi.TeighaExtensions;
using Dix = Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass;

public class CreateBypassSolutionParameterFactory
{
    /// <summary>
    /// These ids are written into SolutionParameter.Id, but the parser matches the literal strings
    /// in its case labels, so changing a value here without changing the matching case breaks the
    /// round trip.
    /// </summary>
    internal static string AddPipeId = "addPipe";
    internal static string ChangePipeId = "changePipe";
    internal static string DeleteObjectId = "deleteObject";

    /// <summary>
    /// Returns null when no actions come back, either because the section list is empty or because
    /// generation failed. Exception types other than the three handled ones raise ArgumentException
    /// from GetDataFromException.
    /// </summary>
    public static SolutionParameter[] CreateSolutionParameters(InvalidTeilstreckenException teilstreckenException)
    {
        GetDataFromException(teilstreckenException, out var teilstrecken, out var längeParalleleSammelLtg, out var fehlendeUmgehungsleitung);
        var entityActions = CreateByPassActions(teilstrecken, längeParalleleSammelLtg, fehlendeUmgehungsleitung);

        return entityActions == null ? null : CreateSolutionParameters(entityActions);
    }

    /// <summary>
    /// Mapping: the 100 cm zone gives 1 m with the flag false, the 150 cm zone gives 1.5 m with the
    /// flag false, and a missing bypass gives 1.5 m with the flag true.
    /// </summary>
    public static void GetDataFromException(InvalidTeilstreckenException exception, out Teilstrecke[] teilstrecken, out Dix.Länge längeParalleleSammelLtg, out bool fehlendeUmgehungsleitung)
    {
        if (exception is AnschlussfreieZone100CmException zone100Exception)
        {
            teilstrecken = zone100Exception.Teilstrecken.ToArray();
            längeParalleleSammelLtg = Dix.Länge.FromMeter(1);
            fehlendeUmgehungsleitung = false;
        }
        else if (exception is AnschlussfreieZone150CmException zone150Exception)
        {
            teilstrecken = zone150Exception.Teilstrecken.ToArray();
            längeParalleleSammelLtg = Dix.Länge.FromMeter(1.5);
            fehlendeUmgehungsleitung = false;
        }
        else if (exception is FehlendeUmgehungsLeitungException fehlendeUmgehungsLeitungException)
        {
            teilstrecken = fehlendeUmgehungsLeitungException.Teilstrecken.ToArray();
            längeParalleleSammelLtg = Dix.Länge.FromMeter(1.5);
            fehlendeUmgehungsleitung = true;
        }
        else
        {
            throw new ArgumentException("Unbekannter exception-tpye");
        }
    }

    public static EntityAction[] CreateByPassActions(
        Teilstrecke[] teilstrecken,
        Dix.Länge längeParalleleSammelLtg,
        bool fehlendeUmgehungsleitung)
    {
        // Only an empty array ends early here; a null array is passed on to the service unchanged.
        if (teilstrecken != null && !teilstrecken.Any())
        {
            return null;
        }

        // Every exception from the generator is swallowed, so the caller gets null for a failure,
        // the same as for an empty input, and cannot tell the two apart.
        try
        {
            var construction = new UmgehungsLüftungsGenerierungsService();
            return construction.TryToConstructUmgehungsLüftung(teilstrecken, längeParalleleSammelLtg, fehlendeUmgehungsleitung);
        }
        catch (UmgehungsLüftungsGenerierungsException)
        {                
        }
        catch (Exception)
        {
        }

        return null;
    }

    /// <summary>
    /// Output keeps the order of the input actions. Any action type other than add, change or
    /// delete throws, so a single unknown action aborts the whole conversion.
    /// </summary>
    private static SolutionParameter[] CreateSolutionParameters(EntityAction[] entityActions)
    {
        List<SolutionParameter> parameters = new List<SolutionParameter>();

        foreach (EntityAction entityAction in entityActions)
        {
            if (entityAction is AddPipeEntityAction addPipeEntityAction)
            {
                parameters.Add(CreateSolutionParameter(addPipeEntityAction));
            }
            else if (entityAction is ChangePipeEntityAction changePipeEntityAction)
            {
                parameters.Add(CreateSolutionParameter(changePipeEntityAction));
            }
            else if (entityAction is DeleteEntityAction deletePipeEntityAction)
            {
                parameters.Add(CreateSolutionParameter(deletePipeEntityAction));
            }
            else
            {
                throw new ArgumentException($"Nicht unterstützte Entityaction: {entityAction}");
            }
        }

        return parameters.ToArray();
    }

    /// <summary>
    /// Value format is "start;end;medium". The parser reads the points at indices 0 and 1 and the
    /// medium at index 2. The invariant number format keeps the text independent of the machine's
    /// locale.
    /// </summary>
    private static SolutionParameter CreateSolutionParameter(AddPipeEntityAction addPipeEntityAction)
    {
        return new SolutionParameter(AddPipeId, addPipeEntityAction.StartPoint.ToString(CultureInfo.InvariantCulture.NumberFormat) + ";" +
                                                addPipeEntityAction.EndPoint.ToString(CultureInfo.InvariantCulture.NumberFormat) + ";" +
                                                Converter.MediumToString(addPipeEntityAction.Medium.Value));
    }

    /// <summary>
    /// Value format is "handle;start;end", with the handle first, matching parser indices 0, 1 and
    /// 2.
    /// </summary>
    private static SolutionParameter CreateSolutionParameter(ChangePipeEntityAction changePipeEntityAction)
    {
        return new SolutionParameter(ChangePipeId, changePipeEntityAction.Handle + ";" +
                                                   changePipeEntityAction.StartPoint.ToString(CultureInfo.InvariantCulture.NumberFormat) + ";" +
                                                   changePipeEntityAction.EndPoint.ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// The value is the bare handle with no separator, so the parser reads it as index 0.
    /// </summary>
    private static SolutionParameter CreateSolutionParameter(DeleteEntityAction deletePipeEntityAction)
    {
        return new SolutionParameter(DeleteObjectId, deletePipeEntityAction.Handle);
    }

    /// <summary>
    /// Each value is split on ';' and its fields are read by position. A value with too few fields
    /// throws IndexOutOfRangeException, and an unknown id throws ArgumentException.
    /// </summary>
    internal static EntityAction[] CreateActionsFromSolutionParameters(SolutionParameter[] solutionParameters)
    {
        var actions = new List<EntityAction>();

        foreach (var parameter in solutionParameters)
        {
            var parameters = parameter.Value.Split(';').ToArray();
            switch (parameter.Id)
            {
                case "addPipe":
                {
                    var endpoint0 = Converter.Point3DFromString(parameters[0]);
                    var endpoint1 = Converter.Point3DFromString(parameters[1]);
                    var medium = Converter.MediumFromString(parameters[2]);
                    // The layer is not stored in the parameter; it is derived again from the
                    // medium when parsing.
                    var layerName = Hydraulic.LayerColors.LayerMappingService.TryGetLayerIdOfMedium(medium);
                    actions.Add(new AddPipeEntityAction(endpoint0.AsPoint3d(), endpoint1.AsPoint3d(), layerName, medium));
                    break;
                }

                case "changePipe":
                {
                    var endpoint0 = Converter.Point3DFromString(parameters[1]);
                    var endpoint1 = Converter.Point3DFromString(parameters[2]);
                    actions.Add(new ChangePipeEntityAction(parameters[0], endpoint0.AsPoint3d(), endpoint1.AsPoint3d()));
                    break;
                }

                case "deleteObject":
                {
                    actions.Add(new DeleteEntityAction(parameters[0]));
                    break;
                }

                default:
                    throw new ArgumentException("Nicht unterstützte SolutionParameter-Id: " + parameter.Id);
            }
        }

        return actions.ToArray();
    }
}
