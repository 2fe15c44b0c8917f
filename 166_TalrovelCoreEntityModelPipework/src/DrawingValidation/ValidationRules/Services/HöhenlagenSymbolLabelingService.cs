/*
 * Writes height labels into the three height-symbol types of a plan drawing, using the floor whose
 * bounding box contains each symbol's insertion point. Execute first builds the floor list into
 * _etagenInfos, then walks the entities and dispatches by symbol id to one of three update
 * methods. Each update method turns the point's Z value (and, for some symbols, floor dimensions)
 * into a length and writes it as text into one block attribute.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using System.Collections.Generic;
using System.Linq;

using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules.Services;

/// <summary>
/// Service zum Aktualisieren der Atribut-Werte der Höhenlagen-Symbole
/// </summary>
public class HöhenlagenSymbolLabelingService
{
    private const string RaRfbSymbolId = "RA_RFB";
    private const string RaFfbSymbolId = "RA_FFB";
    private const string RaUkrdSymbolId = "RA_UKRD";

    private readonly IDrawing _drawing;
    /// <summary>
    /// The three symbol ids handled; the switch in AktualisiereHöhenLagenSymbole has one case for
    /// each.
    /// </summary>
    private readonly HashSet<string> _höhenlagenBeschriftungIds = new() { RaRfbSymbolId, RaFfbSymbolId, RaUkrdSymbolId };

    /// <summary>
    /// Filled by Execute before the symbol loop runs, so the update methods must not be called
    /// before Execute has set it.
    /// </summary>
    private IEnumerable<EtagenInfo> _etagenInfos;

    /// <summary>
    /// Service zum Aktualisieren der Atribut-Werte der Höhenlagen-Symbole
    /// </summary>
    public HöhenlagenSymbolLabelingService(IDrawing drawing)
    {
        _drawing = drawing;
    }

    /// <summary>
    /// Starten
    /// </summary>
    public void Execute()
    {
        // Any drawing type other than plan leaves all attributes untouched.
        if (_drawing.DrawingInfo.DrawingType != DrawingType.plan)
            return;

        var entityRepository = _drawing.GetEntityRepository();
        // Only RohrnetzEntity instances go on to the symbol-id check; other entity types are never
        // examined.
        var rohrnetze = entityRepository.GetEntities().OfType<RohrnetzEntity>().ToArray();

        _etagenInfos = CreateEtagenInfos(entityRepository);

        AktualisiereHöhenLagenSymbole(rohrnetze);
    }

    private IEnumerable<EtagenInfo> CreateEtagenInfos(ICadEntityRepository entityRepository)
    {
        // The ToArray runs first, but the Select is deferred, so GetBoundingBox runs again each
        // time the sequence is enumerated, once per matching symbol.
        return entityRepository.GetEntities<EtagenEntity>().ToArray().Select(etagenEntity =>
            new EtagenInfo(etagenEntity, etagenEntity.GetBoundingBox()));    
    }

    private void AktualisiereHöhenLagenSymbole(IEnumerable<CadEntity> zuPrüfendeEntities)
    {
        foreach (var entity in zuPrüfendeEntities)
        {
            if(_höhenlagenBeschriftungIds.Contains(entity.OriginalSymbolId))
            {
                var blockReference = entity.GetCadObject() as CadBlockReference;
                // The entity's CAD object is not a block reference, so it has no attributes to set
                // and is skipped.
                if (blockReference == null)
                    continue;

                Point3d insPtFfb = blockReference.Position;
                // There is no break after a match: if the point lies inside several floor boxes,
                // the attribute is written once per box and the last match wins.
                foreach (var etagenInfo in _etagenInfos)
                {
                    if (etagenInfo.EtagenBoundingBox.IsPointInside(insPtFfb))
                    {
                        switch (entity.OriginalSymbolId)
                        {
                            case RaRfbSymbolId: UpdateRaRfbSymbol(blockReference, insPtFfb, etagenInfo.EtagenEntity); break;
                            case RaFfbSymbolId: UpdateRaFfbSymbol(blockReference, insPtFfb); break;
                            case RaUkrdSymbolId: UpdateRaUkrdSymbol(blockReference, insPtFfb, etagenInfo.EtagenEntity); break;
                        }
                    }
                }
            }
        }

    }

    private void UpdateRaRfbSymbol(CadBlockReference blockReference, Point3d insPtFfb, EtagenEntity etagenEntity)
    {
        // Example: Z = 0.5 m and FussbodenAufbau = 0.1 m give 0.6 m, written as "RA = 60 RFB".
        Länge value = Länge.FromMeter(insPtFfb.Z) + Länge.FromMeter(etagenEntity.FussbodenAufbau);
        _drawing.CadObjects.SetAttribute(blockReference, "RFB", $"RA = {value.InCm:F0} RFB");
    }

    private void UpdateRaFfbSymbol(CadBlockReference blockReference, Point3d insPtFfb)
    {
        var value = Länge.FromMeter(insPtFfb.Z);
        // Example: Z = 2.34 m is written as "RA = 234 FFB".
        _drawing.CadObjects.SetAttribute(blockReference, "FFB", $"RA = {value.InCm:F0} FFB");
    }

    private void UpdateRaUkrdSymbol(CadBlockReference blockReference, Point3d insPtFfb, EtagenEntity etagenEntity)
    {
        // Example: Hoehe 3.0, DeckenStaerke 0.25 and FussbodenAufbau 0.15 give 2.6 m; with Z = 0.5
        // the label is "RA = 210 UKRD".
        var etagenhöheUKRD = Länge.FromMeter(etagenEntity.Hoehe - etagenEntity.DeckenStaerke - etagenEntity.FussbodenAufbau);
        var höhenlagenFFB = Länge.FromMeter(insPtFfb.Z);
        var value = etagenhöheUKRD - höhenlagenFFB;
        _drawing.CadObjects.SetAttribute(blockReference, "UKRD", $"RA = {value.InCm:F0} UKRD");
    }

    internal class EtagenInfo
    {
        public EtagenEntity EtagenEntity { get; }
        public BoundingBox EtagenBoundingBox { get; }
        public EtagenInfo(EtagenEntity etagenEntity, BoundingBox etagenBoundingBox)
        {
            EtagenEntity = etagenEntity;
            EtagenBoundingBox = etagenBoundingBox;
        }
    }
}
