/*
 * Runs the pipe network optimisation for one trade on the current drawing and reports the outcome
 * as a DrawingFunctionReturnValue. ExecuteInternal first checks that every stored object can be
 * read and that every pipe segment is a CadLine on a registered pipe layer. If either check fails
 * it returns Error before anything in the drawing is changed. It then runs the optional
 * pre-validation, connector completion, line optimisation, crossing point insertion, height symbol
 * labelling and optional post-validation, all against the same Drawing. Any exception, or any
 * collected message whose id is in ErrorMassageIds, turns the result into Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Teigha.Geometry;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class OptimisePipeworkFunction : DrawingFunction
{
    private readonly CadConfiguration _cadConfiguration;
    private readonly GewerkId _gewerk;
    protected readonly BuildingData BuildingData;
    protected readonly IMessageCollection MessageCollection;
    /// <summary>
    /// Message ids that make ExecuteInternal return Error after the optimisation steps. The set
    /// starts with one id and, being a public mutable set, can be extended before the function
    /// runs.
    /// </summary>
    public HashSet<string> ErrorMassageIds { get; } = new HashSet<string>(["MSG_MehrfachVergebeneEtagenNummerError"]);

    public OptimisePipeworkFunction(ICadEditor cadEditor, BuildingData buildingData, IMessageCollection messageCollection, GewerkId gewerk, CadConfiguration cadConfiguration) : base(cadEditor)
    {
        BuildingData = buildingData;
        MessageCollection = messageCollection;
        _gewerk = gewerk;
        _cadConfiguration = cadConfiguration;
        // Each function object gets its own fresh BauteilAnbindungsOptionen in the inherited
        // Options property.
        Options = new BauteilAnbindungsOptionen();
    }

    /// <summary>
    /// Maps the trade to its crossing point settings in the configuration: TW to drinking water, AW
    /// to waste water and HZ to heating. Any other GewerkId throws NotImplementedException, which
    /// ExecuteInternal catches and reports as an error once AddKreuzungspunkte is reached.
    /// </summary>
    public static Kreuzungspunkte GetGewerkAbhängigenKreuzungspunkt(GewerkId gewerkId, CadConfiguration cadConfiguration)
    {
        return gewerkId switch
        {
            GewerkId.TW => cadConfiguration.Kreuzungspunkte.TrinkwasserKreuzungspunkte,
            GewerkId.AW => cadConfiguration.Kreuzungspunkte.AbwasserKreuzungspunkte,
            GewerkId.HZ => cadConfiguration.Kreuzungspunkte.HeizungKreuzungspunkte,
            _ => throw new NotImplementedException()
        };
    }

    /// <summary>
    /// Returns null here, so both validation passes in ExecuteInternal are skipped unless a
    /// subclass overrides this to supply a service.
    /// </summary>
    public virtual ZeichnungsValidierungsService? CreateDrawingValidationService()
        => null;

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        using (MessageCollection.CreateLoggingBlock("OptimisePipeworkFunction"))
        {
            // The logging block and this section stay open for all steps and are disposed on every
            // return path, including the early error returns and the catch.
            using (new IgnoreCadDocumentModificationsSection(Drawing))
            {
                try
                {
                    // Both gate checks run before any step that modifies the drawing, and each
                    // adds its own error message to the collection before returning false.
                    if (!ValidiereCadEntityDeserialization())
                    {
                        return DrawingFunctionReturnValue.Error;
                    }
                    if(!ValidiereRohrSegmentLayers())
                    {
                        return DrawingFunctionReturnValue.Error;
                    }

                    var drawingValidationService = CreateDrawingValidationService(); 
                    drawingValidationService?.RunPreOptimizationValidationRules(CadEditor!, _gewerk);
                    // These steps run in this fixed order on the same Drawing, so each sees the
                    // changes the previous one made. Pre-validation sees the drawing before any of
                    // them and post-validation sees it after all of them.
                    OptimiereLayerVerbinder();
                    OptimiereLeitungen();
                    AddKreuzungspunkte();
                    AktualisiereHöhenlagenSymbole();
                    drawingValidationService?.RunPostOptimizationValidationRules(CadEditor!, _gewerk);

                    // Checks every message currently in the collection, not only those added
                    // during this run, against ErrorMassageIds. A match returns Error even though
                    // the optimisation steps have already modified the drawing.
                    if (MessageCollection.Any(m => ErrorMassageIds.Contains(m.GetMessageId())))
                    {
                        return DrawingFunctionReturnValue.Error;
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the checks or the optimisation steps becomes one error
                    // message carrying the exception text instead of propagating to the caller.
                    MessageCollection.Add(DitaText.Create_Deprecated("Fehler beim Validieren: " + e.Message, "DITA_UnexpectedValidationError"), MessageLevel.Error);
                    return DrawingFunctionReturnValue.Error;
                }
            }
        }

        return DrawingFunctionReturnValue.Success;
    }

    private bool ValidiereCadEntityDeserialization()
    {
        // The second item of the pair from TryGetEntities holds the objects that could not be
        // read. It is materialised once so the loop and the final Any work on the same set, and
        // each such object becomes a separate error referencing it and its handle.
        var ungueltigeXData = Drawing.GetEntityRepository().TryGetEntities().Item2
            .ToArray();

        foreach (var x in ungueltigeXData)
        {
            var error = new CadObjectErrorWithEraseFix(Talrovel.Common.Exceptions.DitaText.UngueltigeXDaten(x.Handle.ToString()), x, MessageLevel.Error);
            MessageCollection.Add(error, true);
        }

        // Returns true only when no unreadable objects were found, so a drawing with no objects
        // passes.
        return !ungueltigeXData.Any();
    }

    /// <summary>
    /// Prüft, ob alle Rohrsegmente einem gültigem Layer zugeordnent sind.
    /// </summary>
    /// <returns></returns>
    private bool ValidiereRohrSegmentLayers()
    {
        var rohrsegmente = Drawing.GetEntityRepository().GetEntities().OfType<RohrsegmentEntity>().ToList();
        var ungueltigeRohrsegmentEntities = new List<RohrsegmentEntity>();
        // Valid layers are the CAD layer ids of every registered logical layer flagged as a pipe
        // layer.
        var gueltigeLeitungLayersIds = LogicalLayers.Instance.RegisteredLayers.Where(l => l.IsPipeLayer).Select(l => l.CadLayerID).ToHashSet();

        foreach (var rohrsegment in rohrsegmente)
        {
            var cadLine = rohrsegment.GetCadObject() as CadLine;
            // A segment fails when its CAD object is not a CadLine at all, or when the line lies
            // on a layer outside that set.
            if (cadLine is null || !gueltigeLeitungLayersIds.Contains(cadLine.LayerID))
            {
                ungueltigeRohrsegmentEntities.Add(rohrsegment);
            }
        }

        var ungueltigeRohrsegmente = ungueltigeRohrsegmentEntities.ToArray();
        // All failing segments are reported together in one error carrying the whole array, rather
        // than one message per segment.
        if (ungueltigeRohrsegmentEntities.Any())
        {
            DitaText ungueltigeRohrsegmentDaten = DitaTextFactory.UngueltigeRohrsegmentDaten();
            var validierungsfehler = new EntityErrorWithEraseEntityFix(ungueltigeRohrsegmentDaten.Text, ungueltigeRohrsegmente, ungueltigeRohrsegmentDaten.MessageId, MessageLevel.Error, "Invalid");
            MessageCollection.Add(validierungsfehler, true);
            return false;
        }
        return true;
    }

    private void AddKreuzungspunkte()
    {
        // This call throws for trades other than TW, AW and HZ.
        var kreuzungspunkte = GetGewerkAbhängigenKreuzungspunkt(_gewerk, _cadConfiguration);
        // The rule receives two separate sweep-line algorithms, one for intersections and one for
        // crossing points, plus the default component repository. It applies the trade's crossing
        // point settings to the drawing.
        new KreuzungsOptimierungsRegel(
            new IntersectionSweepLineAlgorithmus(), 
            new CrossingPointLineSweepLineAlgorithmus(),
            ComponentRepository.DefaultInstance
            ).Execute(Drawing, _gewerk, kreuzungspunkte);
    }

    /// <summary>
    /// Runs the missing-connection-point rule for this trade, using a layer connector sweep line
    /// over the drawing.
    /// </summary>
    private void OptimiereLayerVerbinder()
        => new FindeFehlendeAnbindepunkteRegel(Drawing, ComponentRepository.DefaultInstance, new LayerVerbinderSweepLineAlgorithmus()).Execute(_gewerk);

    private void OptimiereLeitungen()
    {
        var optimizationService = new GezeichnetesRohrnetzOptimierungsService(new LeitungsVerbindungsAlgorithmus());

        // Only the trade-specific logical layers are passed to the optimisation service, so pipes
        // on other trades' layers are not part of this step.
        var layer = LogicalLayers.Instance.GetGewerkSpecificLayers(_gewerk, false);
        optimizationService.OptimizePipeNetwork(Drawing, layer, null);
    }

    private void AktualisiereHöhenlagenSymbole()
    {
        // Relabels the height level symbols once all network changes of the earlier steps are in
        // the drawing.
        var hoehenlagenSymbolLabelingService = new HöhenlagenSymbolLabelingService(Drawing);

        hoehenlagenSymbolLabelingService.Execute();
    }
}
