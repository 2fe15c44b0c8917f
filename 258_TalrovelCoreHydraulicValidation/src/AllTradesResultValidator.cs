/*
 * Pools vertical pipe cylinders from every input and reports each pipe whose plan-view disk meets
 * another's at a shared height. Pipe segments in qualifying sections are matched by handle to
 * components of the input's UpwDocument. A segment becomes a cylinder only if all of its
 * connections share one XY position. OverlapDetector then tests every distinct end height, and
 * each overlap it returns becomes an error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Common.Exceptions.DitaText;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Talrovel.Core.Hydraulic.Validation;

public class AllTradesResultValidator
{
    /// <summary>
    /// Pairs a calculation result with the document that supplies geometry; a null result
    /// contributes no cylinders.
    /// </summary>
    public class ValidationInput
    {
        public CalculationResult CalculationResult { get; }
        public UpwDocument UpwDocument { get; }

        public ValidationInput(CalculationResult calculationResult, UpwDocument upwDocument)
        {
            CalculationResult = calculationResult;
            UpwDocument = upwDocument;
        }
    }
    
    
    
    /// <summary>
    /// Runs as an iterator, so nothing is computed until the caller enumerates. All inputs'
    /// cylinders are pooled first, so pipes from different results are tested against each other.
    /// </summary>
    public IEnumerable<IMessage> Validate(IEnumerable<ValidationInput> inputs)
    {
        var overlapMessages = CheckOverlaps(inputs.SelectMany(GetVerticalCylinders).ToArray());

        foreach (var message in overlapMessages) yield return message;
    }

    /// <summary>
    /// Each overlap names the pipe it is keyed on first and its partner second. The flag adds
    /// exactly one success message with no handles when the loop yielded nothing.
    /// </summary>
    private static IEnumerable<IMessage> CheckOverlaps(IEnumerable<VerticalCylinder> verticalCylinders)
    {
        var overlapDetector = new OverlapDetector();
        var cylinderArray = verticalCylinders as VerticalCylinder[] ?? verticalCylinders.ToArray();
        var potentialZValues = GetPotentialZValues(cylinderArray);
        var overlaps = overlapDetector.GetOverlaps(cylinderArray, potentialZValues);

        var anyMessage = false;

        foreach (var overlap in overlaps)
        {
            anyMessage = true;
            var text = DitaText.LeitungenKollidieren();
            yield return new VerticalPipesOverlapMessage(text, MessageLevel.Error, overlap.Id);
        }

        if (!anyMessage) yield return new VerticalPipesOverlapMessage(DitaText.LeitungenKollidieren_Success(), MessageLevel.Success, Array.Empty<string>());
    }

    /// <summary>
    /// Example: ranges [0, 3] and [2, 5] give 0, 2, 3, 5. The set of cylinders present at a height
    /// changes only at one of these ends.
    /// </summary>
    private static double[] GetPotentialZValues(VerticalCylinder[] cylinderArray)
    {
        var zValues = cylinderArray.SelectMany(cyl => new[] { cyl.ZInterval.Min, cyl.ZInterval.Max });
        var distinctZValues = zValues.OrderBy(x => x).Distinct().ToArray();
        return distinctZValues;
    }

    /// <summary>
    /// Handles of qualifying sections go into a set, and only pipe segments whose BauteilHandle is
    /// in it are converted; failed conversions are dropped.
    /// </summary>
    private static IEnumerable<VerticalCylinder> GetVerticalCylinders(ValidationInput input)
    {
        if (input.CalculationResult == null) return Enumerable.Empty<VerticalCylinder>();

        var handles = input.CalculationResult.Sections.Where(IsSteigOderFallleitung)
                                                      .SelectMany(s => s.CadHandles)
                                                      .ToHashSet();
    
        return input.CalculationResult.Components
                    .OfType<Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment>()
                    .Where(ps => handles.Contains(ps.BauteilHandle))
                    .Select(ps => TryConvertToCylinder(ps, input))
                    .Where(x => x != null);
    }

    private static bool IsSteigOderFallleitung(Section s)
    {
        if (s.Teilstreckentyp == "Steig-/Fallleitung") return true;
        if (s.Teilstreckentyp == "Fallleitung") return true;

        return false;
    }

    /// <summary>
    /// The document component is found by comparing its Id with the handle text; if none matches,
    /// null is passed on and no cylinder results.
    /// </summary>
    private static VerticalCylinder TryConvertToCylinder(Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment pipeSegment, ValidationInput input)
    {
        var pipeSegmentHandle = pipeSegment.BauteilHandle.Value;
        var pipeSegmentComponent = input.UpwDocument.Components.FirstOrDefault(x => x.Id.Equals(pipeSegmentHandle));
        var radius = GetRadius(input.CalculationResult, pipeSegmentHandle);
        return TryConvertToCylinder(pipeSegmentComponent,
                                     pipeSegmentHandle,
                                     radius);
    }

    /// <summary>
    /// Takes the larger of the plain and insulated outer diameters, scales it by 0.001 and halves
    /// it: 110 and 150 give 0.15, so the radius is 0.075. Without a matching component or section
    /// the radius falls back to 0.001.
    /// </summary>
    private static double GetRadius(CalculationResult calculationResult, string pipeSegmentHandle)
    {
        if (calculationResult.Components.FirstOrDefault(c => c.BauteilHandle.Value == pipeSegmentHandle) is null) return 0.001;

        var cadHandle = new CadHandle(pipeSegmentHandle);
        var section = calculationResult.Sections.FirstOrDefault(s => s.CadHandles.Contains(cadHandle));
        if (section == null) return 0.001;

        var ad = Math.Max(section.Aussendurchmesser, section.AußendurchmesserDämmung) * 0.001;
        return 0.5 * ad;
    }

    /// <summary>
    /// The disk is centred on the first connection, and the height range runs from the lowest to
    /// the highest connection Z.
    /// </summary>
    private static VerticalCylinder? TryConvertToCylinder(UpwComponent? pipeSegmentComponent,
                                                           string        pipeSegmentHandle,
                                                           double        radius)
    {
        if (pipeSegmentComponent == null) return null;

        if (AreAllAtTheSameXyPosition(pipeSegmentComponent.Connections.Select(c => c.Position)))
        {
            return new VerticalCylinder(
                                        new Disk(ToPoint2d(pipeSegmentComponent.Connections.First().Position),
                                                 radius),
                                        GetZInterval(pipeSegmentComponent.Connections.Select(c => c.Position.Z)),
                                        pipeSegmentHandle);
        }

        return null;
    }

    /// <summary>
    /// Min and Max throw on an empty sequence; the callers have already required at least one
    /// position.
    /// </summary>
    private static Interval GetZInterval(IEnumerable<double> zs)
    {
        var items = zs as double[] ?? zs.ToArray();
        return new Interval(items.Min(), items.Max());
    }

    private static Point2d ToPoint2d(UpwPosition p)
    {
        return new Point2d(p.X, p.Y);
    }

    /// <summary>
    /// Each position is compared with the first one. An empty sequence gives false, which keeps
    /// GetZInterval from seeing zero values; a single position gives true.
    /// </summary>
    private static bool AreAllAtTheSameXyPosition(IEnumerable<UpwPosition> upwPositions)
    {
        var upwPositionsArray = upwPositions.ToArray();
        if (upwPositionsArray.Length == 0) return false;

        for (var i = 1; i < upwPositionsArray.Length; i++)
        {
            if (!AreAtTheSameXyPosition(upwPositionsArray[0], upwPositionsArray[i])) return false;
        }

        return  true;
    }

    private static bool AreAtTheSameXyPosition(UpwPosition p1, UpwPosition p2)
    {
        // Differences must be strictly below 0.0001 on both axes, so positions 0.00005 apart count
        // as the same.
        if (Math.Abs(p1.X - p2.X) >= 0.0001) return false;
        if (Math.Abs(p1.Y - p2.Y) >= 0.0001) return false;

        return true;
    }
}
