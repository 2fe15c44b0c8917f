/*
 * Places labels on drawing components. LabelDrawing groups the entities by the type name the data
 * provider reports and orders the groups with GetSortKey. For each group that has a template
 * setting, it keeps the entities that get a label text and lets a positioning strategy choose each
 * label's position. RemoveLabeling and ResetLabeling work with redraw turned off, and every phase
 * reports through ProgressChanged. The document and the adjust flag are stored in fields that the
 * drawing helpers read, so those helpers work only inside LabelDrawing.
 */
using Talrovel.Core.Beschriftung.Positionierung;
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.Beschriftung.Services.Exceptions;
using Talrovel.Core.Beschriftung.Services.ExtensionMethods;
using Talrovel.Core.Beschriftung.Services.Properties;
using Talrovel.Core.Beschriftung.Services.Services;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Types;
using Talrovel.Common.Services.Contracts.Progress;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Services
{
    public class LabelingService : ILabelingService
    {
        /// <summary>
        /// Injected service: it receives the document and, for each label, searches for positions,
        /// redraws and holds debug data.
        /// </summary>
        private readonly IPositionierungsService _positionierungsService;

        /// <summary>
        /// Adjust flag of the last LabelDrawing call; ZeichneBeschriftungsFeld reads it to decide
        /// whether template values overwrite an entity's settings.
        /// </summary>
        private bool _beschriftungAnpassen;

        /// <summary>
        /// Document of the current LabelDrawing call; Draw adds new label symbols to it.
        /// </summary>
        private IDrawing _cadDocument;


        public LabelingService(IPositionierungsService positionierungsService)
        {
            _positionierungsService = positionierungsService;
        }

        public event EventHandler<ProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Returns false when no entities are given or a handler cancels, and true after all groups
        /// are done; the adjust flag also serves as the force flag for text lookup.
        /// </summary>
        public bool LabelDrawing(ILabelingDataProvider labelingDataProvider, IDrawing cadDocument, IEnumerable<IBeschriftbareEntity> zuBeschriftendeEntities, ILabelingTemplate labelingTemplate, bool beschriftungAnpassen)
        {
            _beschriftungAnpassen = beschriftungAnpassen;
            var beschriftbareEntities = zuBeschriftendeEntities as IBeschriftbareEntity[] ?? zuBeschriftendeEntities.ToArray();
            // With nothing to label, the method returns before the document is stored or any
            // progress is reported.
            if (!beschriftbareEntities.Any())
            {
                return false;
            }
            _cadDocument = cadDocument;
            _positionierungsService.LoadCadDocument(_cadDocument);
            OnProgress(Resources.LabelingService_Beschriftung_wird_vorbereitet);

            // Every entity must be a CadEntity, or the handle cast throws; entities with no type
            // name are dropped, and the rest are grouped by name and ordered by GetSortKey.
            var sorted = beschriftbareEntities.Select(item => new { item, beschriftungsObjectTyp = labelingDataProvider.TryGetBeschriftungsObjektTypName(((CadEntity)item).Handle) }).Where(e => e.beschriftungsObjectTyp != null).GroupBy(e => e.beschriftungsObjectTyp, e => e.item).Select(grouping => new { BeschriftungsType = grouping.Key, Entities = grouping }).ToArray().OrderBy(x => GetSortKey(x.BeschriftungsType)).ToArray();

            // The using block ends the section even when the loop returns early on cancel.
            using (new DisableRedrawAndActionsSection(_cadDocument))
            {
                foreach (var bauteilBeschriftung in sorted)
                {
                    var bauteilbeschriftungenMitTypName = bauteilBeschriftung.Entities;
                    // A cancel stops before this group, and labels drawn for earlier groups stay
                    // in the drawing.
                    if (!OnProgress(string.Format(Resources.LabelingService_Beschriftung_für_wird_erstellt, bauteilBeschriftung.BeschriftungsType)))
                    {
                        return false;
                    }
                    var labelingSetting = labelingTemplate.GetLabelingSetting(bauteilBeschriftung.BeschriftungsType);
                    // Groups that have no setting, or whose Merkmale is empty, get no labels.
                    if (!string.IsNullOrEmpty(labelingSetting?.Merkmale))
                    {
                        var result = ErmittleBauteilBeschriftungenFuerAutomatischeBeschriftung(labelingDataProvider, labelingSetting, bauteilbeschriftungenMitTypName.ToArray(), beschriftungAnpassen).ToArray();
                        if (result.Any())
                        {
                            ZeichneBeschriftungsFelder(labelingDataProvider, result, (CadLabelingSetting) labelingSetting, beschriftungAnpassen);
                        }
                    }
                }           
            }
            return true;
        }

        public void RemoveLabeling(IDrawing cadDocument, IEnumerable<CadEntity> zulöschendeEntities)
        {
            // A null argument means every label entity in the document; the result is materialized
            // so that the erase loop runs over a fixed set and not over a live query.
            zulöschendeEntities = (zulöschendeEntities ?? cadDocument.GetEntityRepository().GetEntities<BeschriftungsEntity>().ToArray()).ToArray();
            var sorted = zulöschendeEntities.OfType<BeschriftungsEntity>().Select(item => item);
            OnProgress(Resources.LabelingService_Beschriftung_wird_entfernt);
            using (new DisableRedrawAndActionsSection(cadDocument))
            {
                foreach (var beschriftungsEntity in sorted)
                {
                    beschriftungsEntity.Erase();
                }
            }
        }

        public void ResetLabeling(IDrawing cadDocument, IEnumerable<IBeschriftbareEntity> entitiesToReset = null)
        {
            // A null argument resets every entity in the document that can carry a label.
            entitiesToReset = entitiesToReset ?? cadDocument.GetEntityRepository().GetEntities().OfType<IBeschriftbareEntity>().ToArray();

            OnProgress(Resources.LabelingService_Beschriftung_wird_zurückgesetzt);
            using (new DisableRedrawAndActionsSection(cadDocument))
            {
                foreach (var beschriftbareEntity in entitiesToReset)
                {
                    beschriftbareEntity.Beschriftung.ResetToDefault();
                    beschriftbareEntity.Beschriftung.BeschrifteteEntity.UpdateDrawing(true);
                }
            }
        }

        /// <summary>
        /// Sends counts only when both total and current are given; returns false when a handler
        /// set Cancel, which callers use to stop.
        /// </summary>
        protected bool OnProgress(string stateMessage, int? total = null, int? current = null)
        {
            ProgressEventArgs progressArgs;
            if (total != null && current != null)
            {
                progressArgs = new ProgressEventArgs(total.Value, current.Value, stateMessage);
            }
            else
            {
                progressArgs = new ProgressEventArgs(stateMessage);
            }
            ProgressChanged?.Invoke(this, progressArgs);
            return !progressArgs.Cancel;
        }

        /// <summary>
        /// An empty text draws nothing; otherwise the symbol is placed at Position, tied to
        /// AufhängePunkt.
        /// </summary>
        private void Draw(BauteilBeschriftung item, IDrawing document, BeschriftungsSetting beschriftungssetting, string beschriftungsText)
        {
            if (!String.IsNullOrEmpty(beschriftungsText))
            {
                var beschriftungsSymbol = new BeschriftungsSymbol(item.Position, item.AufhängePunkt, item.ZuBeschriftendeEntity, beschriftungssetting, beschriftungsText);
                beschriftungsSymbol.AddToDrawing(document, false);
            }
        }

        /// <summary>
        /// Adds an item only when labelling is allowed and a non-blank text can be built; the text
        /// is thrown away here and fetched again when drawing.
        /// </summary>
        private void ErmittleBauteilBeschriftung(ILabelingDataProvider labelingDataProvider, LabelingSetting beschriftungsSetting, IBeschriftbareEntity zuBeschriftendeEntity, List<BauteilBeschriftung> result, bool forceLabeling)
        {
            // Because && binds tighter than ||, Niemals always skips, Auto skips when the provider
            // reports no automatic labelling, and Immer always passes.
            if (zuBeschriftendeEntity.Beschriftung.Beschriften == Beschriften.Niemals || zuBeschriftendeEntity.Beschriftung.Beschriften == Beschriften.Auto && !labelingDataProvider.HatAutoBeschriftung(((CadEntity)zuBeschriftendeEntity).Handle))
            {
                return;
            }

            // Uses the entity's own settings if it has any, else the group's template setting,
            // which must be a CadLabelingSetting.
            if (!string.IsNullOrWhiteSpace(TryGetBeschriftungsText(labelingDataProvider, zuBeschriftendeEntity, zuBeschriftendeEntity.Beschriftung.Settings ?? ((CadLabelingSetting) beschriftungsSetting).AsBeschriftungsSetting(), forceLabeling)))
            {
                var aufhängePunkt = zuBeschriftendeEntity.Beschriftung.BeschrifteteEntity.GetCadObject().CenterPoint;

                var item = new BauteilBeschriftung
                {
                    ZuBeschriftendeEntity = zuBeschriftendeEntity,
                    AufhängePunkt = aufhängePunkt,
                    Position = aufhängePunkt
                };
                result.Add(item);
            }
        }

        private IEnumerable<BauteilBeschriftung> ErmittleBauteilBeschriftungenFuerAutomatischeBeschriftung(ILabelingDataProvider labelingDataProvider, LabelingSetting beschriftungsSetting, IBeschriftbareEntity[] entities, bool forceLabeling)
        {
            List<BauteilBeschriftung> result = new List<BauteilBeschriftung>();
            foreach (var zuBeschriftendeEntity in entities)
            {
                ErmittleBauteilBeschriftung(labelingDataProvider, beschriftungsSetting, zuBeschriftendeEntity, result, forceLabeling);
            }

            // Sorts by anchor Y, then X; for example, anchors (5,1) and (2,3) give (5,1) first
            // because 1 is below 3.
            return result.OrderBy(item => item.AufhängePunkt.Y).ThenBy(item => item.AufhängePunkt.X);
        }

        /// <summary>
        /// Fallleitung/Steigleitung
        /// Verteilungsleitung
        /// Stockwerksinstallation
        /// individuelle Beschriftung
        /// </summary>
        /// <param name="beschriftungsType"></param>
        /// <returns></returns>
        private string GetSortKey(string beschriftungsType)
        {
            // The key is line-kind letter, medium letter, then the full name, and each chain takes
            // its first match; for example, "Stockwerk PWH;" gives "C_B_Stockwerk PWH;", and names
            // matching no marker get D.
            var typ1 = beschriftungsType.Contains("Verteilungsleitung") ? "A" : beschriftungsType.Contains("Steig-/Fallleitung") ? "B" : beschriftungsType.Contains("Stockwerk") ? "C" : "D";
            var typ2 = beschriftungsType.Contains("PWC;") ? "A" : beschriftungsType.Contains("PWH;") ? "B" : beschriftungsType.Contains("PWH_C;") ? "C" : "D";
            return $"{typ1}_{typ2}_{beschriftungsType}";
        }

        /// <summary>
        /// Returns null when the provider throws, after writing the error and the entity's
        /// localized type name to Trace; callers treat null as no label.
        /// </summary>
        private string TryGetBeschriftungsText(ILabelingDataProvider labelingDataProvider, IBeschriftbareEntity zuBeschriftendeEntity, BeschriftungsSetting effektiveSettings, bool forceLabeling)
        {
            string beschriftungsText = null;
            try
            {
                if (effektiveSettings.IsIndividualLabel)
                {
                    beschriftungsText = labelingDataProvider.GetBeschriftungsText(((CadEntity)zuBeschriftendeEntity).Handle, effektiveSettings.Merkmale, effektiveSettings.MerkmalFormat, forceLabeling);
                }
                else
                {
                    beschriftungsText = labelingDataProvider.GetBeschriftungsText(((CadEntity)zuBeschriftendeEntity).Handle, effektiveSettings.Merkmale, effektiveSettings.MerkmalFormat, forceLabeling);
                }
            }
            catch (BeschriftungsException bex)
            {
                var element = zuBeschriftendeEntity.Beschriftung.BeschrifteteEntity;
                Trace.TraceError("Fehler '" + bex.Message + "' bei der Beschriftung von '" + element.LocalizedEntityTypeName + "'");
            }
            catch (Exception ex)
            {
                var element = zuBeschriftendeEntity.Beschriftung.BeschrifteteEntity;
                Trace.TraceError("Fehler '" + ex.Message + "' bei der Beschriftung von '" + element.LocalizedEntityTypeName + "'");
            }
            return beschriftungsText;
        }

        private void ZeichneBeschriftungsFeld(ILabelingDataProvider labelingDataProvider, CadLabelingSetting beschriftungsSetting, BauteilBeschriftung item, bool updateLabeling)
        {
            // An entity without settings takes the template's, marked non-individual and Auto, and
            // keeps them for later runs.
            if (item.ZuBeschriftendeEntity.Beschriftung.Settings == null)
            {
                item.ZuBeschriftendeEntity.Beschriftung.Settings = beschriftungsSetting.AsBeschriftungsSetting();
                item.ZuBeschriftendeEntity.Beschriftung.Settings.IsIndividualLabel = false;
                item.ZuBeschriftendeEntity.Beschriftung.Beschriften = Beschriften.Auto;
            }
            var effektiveSettings = item.ZuBeschriftendeEntity.Beschriftung.Settings;

            // In adjust mode the template overwrites the style, content and reference line of
            // non-individual labels, and also their orientation unless the position is individual.
            if (_beschriftungAnpassen && !effektiveSettings.IsIndividualLabel)
            {
                effektiveSettings.TextStyle = beschriftungsSetting.TextStyle;
                effektiveSettings.UseLayerColor = beschriftungsSetting.UseLayerColor;
                effektiveSettings.Merkmale = beschriftungsSetting.Merkmale;
                effektiveSettings.MerkmalFormat = beschriftungsSetting.MerkmalFormat;
                effektiveSettings.ReferenceLine = beschriftungsSetting.ReferenceLine;

                if (!effektiveSettings.IsIndividualPosition)
                {
                    // Converts by member name, so each template orientation needs a
                    // TextOrientation member of the same name, or Enum.Parse throws.
                    effektiveSettings.TextOrientation = (TextOrientation)Enum.Parse(typeof(TextOrientation), beschriftungsSetting.TextOrientation.ToString());
                }
            }

            var allPositionierungsStrategien = Positionierung.Strategies.StrategieFactory.CreateAllStrategies();
            var defaultPositionierungsStrategie = Positionierung.Strategies.StrategieFactory.CreateDefaultStrategie();
            // Takes the strategy whose Name matches Positionierung, or the default when none does;
            // two strategies sharing a name make SingleOrDefault throw.
            var strategy = allPositionierungsStrategien.Where(candidate => candidate.Name == effektiveSettings.Positionierung).SingleOrDefault() ?? defaultPositionierungsStrategie;

            // The text is fetched again with the effective settings, which the overwrites above
            // may have changed since the filtering pass.
            var beschriftungsText = TryGetBeschriftungsText(labelingDataProvider, item.ZuBeschriftendeEntity, effektiveSettings, updateLabeling);

            if (string.IsNullOrWhiteSpace(beschriftungsText))
            {
                return;
            }

            // This symbol at the origin is only measured for its bounding box and is never added
            // to the drawing.
            var symbol = new BeschriftungsSymbol(Point3d.Origin, Point3d.Origin, item.ZuBeschriftendeEntity, effektiveSettings, beschriftungsText);
            var labelBoundingBox = symbol.CadObject.GetBoundingBox();

            strategy.PrepareDataFor(item.ZuBeschriftendeEntity.Beschriftung.BeschrifteteEntity, item.AufhängePunkt, labelBoundingBox);
            Point3d? Position = null;
            var centerPoint = item.ZuBeschriftendeEntity.Beschriftung.BeschrifteteEntity.GetCadObject().CenterPoint;

            var relativePosition = item.ZuBeschriftendeEntity.Beschriftung.RelativePosition;
            // A zero offset on all axes means no stored position, so the service searches for one;
            // otherwise, for example, center (10,20,0) plus offset (2,-1,0) gives (12,19,0).
            if(Math.Abs(relativePosition.X) < double.Epsilon && Math.Abs(relativePosition.Y) < double.Epsilon && Math.Abs(relativePosition.Z) < double.Epsilon)
            {
                Position = _positionierungsService.ErmittleOptimalePosition(labelBoundingBox, strategy);
            }
            else
            {
                Position = centerPoint + relativePosition;
            }

            // If no position is found, the label falls back to the entity's center.
            item.Position = Position ?? centerPoint;

            Draw(item, _cadDocument, effektiveSettings, beschriftungsText);
            _positionierungsService.Redraw();

            item.ZuBeschriftendeEntity.Beschriftung.BeschrifteteEntity.UpdateDrawing(true);
        }

        private void ZeichneBeschriftungsFelder(ILabelingDataProvider labelingDataProvider, BauteilBeschriftung[] beschriftungsFelder, CadLabelingSetting beschriftungsSetting, bool updateLabeling)
        {
            _positionierungsService.ClearDebugData();
            foreach (var item in beschriftungsFelder)
            {
                // Enters when the template is enabled by default, in adjust runs, or for Immer; the
                // inner check then drops Niemals, so an Auto entity is skipped when neither of the
                // first two holds.
                if (beschriftungsSetting?.IsByDefaultEnabled == true || updateLabeling || item.ZuBeschriftendeEntity.Beschriftung.Beschriften == Beschriften.Immer)
                {
                    if (item.ZuBeschriftendeEntity.Beschriftung.Beschriften == Beschriften.Auto || item.ZuBeschriftendeEntity.Beschriftung.Beschriften == Beschriften.Immer)
                    {
                        ZeichneBeschriftungsFeld(labelingDataProvider, beschriftungsSetting, item, updateLabeling);
                    }
                }
            }
        }
    }
}
