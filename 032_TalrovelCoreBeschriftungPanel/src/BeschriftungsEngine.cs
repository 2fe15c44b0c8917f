using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Core.Beschriftung.Positionierung;
using Talrovel.Core.Beschriftung.Positionierung.Strategies;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.Beschriftung.Services.Services;
using Talrovel.Core.Beschriftung.UI;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Labeling.Data;

namespace Talrovel.Core.Beschriftung
{
    /// <summary>
    /// Beschriftungsengine der Zeichenfunktionen: labels, updates, removes and resets the labels of drawing entities
    /// through the labelling service (placed by the bitmap positioning and its strategies), marks labels of an
    /// invalid calculation result, and edits single labels with the label editor. A label belongs to the entity
    /// whose handle it holds.
    /// </summary>
    public class BeschriftungsEngine
    {
        private const string ObjektWählenPrompt = "Welches Objekt beschriften?";
        private const string BeschriftungenWählenPrompt = "Welche Beschriftungen bearbeiten? ... (Enter)";

        private readonly ILabelingService _labelingService =
            new LabelingService(new BitmapPositionierungsService(StrategieFactory.CreateAllStrategies().ToArray()));

        public BeschriftungsEngine()
        {
            _labelingService.ProgressChanged += (sender, e) => ProgressChanged?.Invoke(this, e);
        }

        public event EventHandler<ProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Labels the labelable ones of the entities; false when the data can label nothing or the progress was
        /// cancelled. In update mode an entity's existing label gives way to a new one at the same place, with the
        /// current texts; otherwise the caller has removed the old labels.
        /// </summary>
        public bool LabelDrawing(IDrawing drawing, ILabelingDataProvider labelingDataProvider, IEnumerable<CadEntity> cadEntities,
            ILabelingTemplate labelingTemplate, bool updateLabels)
        {
            if (!labelingDataProvider.CanLabelDrawing)
            {
                return false;
            }

            var entities = cadEntities.OfType<IBeschriftbareEntity>().ToArray();
            if (updateLabels)
            {
                var labels = GetLabels(drawing, entities);
                foreach (var entity in entities)
                {
                    KeepLabelPosition(entity, labels);
                }
            }

            return _labelingService.LabelDrawing(labelingDataProvider, drawing, entities, labelingTemplate, updateLabels);
        }

        /// <summary>
        /// Erases the labels among the entities and the labels of the labelled ones; null erases every label.
        /// </summary>
        public void RemoveLabeling(IDrawing drawing, IEnumerable<CadEntity> cadEntities)
        {
            if (cadEntities == null)
            {
                _labelingService.RemoveLabeling(drawing, null);
                return;
            }

            var entities = cadEntities.ToArray();
            var labelsOfEntities = GetLabels(drawing, entities.OfType<IBeschriftbareEntity>()).SelectMany(l => l.Value);
            _labelingService.RemoveLabeling(drawing, entities.OfType<BeschriftungsEntity>().Union(labelsOfEntities).ToArray());
        }

        public void ResetLabeling(IDrawing drawing, IEnumerable<IBeschriftbareEntity> entities)
        {
            _labelingService.ResetLabeling(drawing, entities);
        }

        /// <summary>
        /// Labels one object, the given one, else the selected or picked one, whatever its automatic labelling says.
        /// </summary>
        public bool LabelObject(ICadEditor cadEditor, ILabelingDataProvider labelingDataProvider, ILabelingTemplate labelingTemplate, string entityHandle)
        {
            var entity = GetEntityToLabel(cadEditor, entityHandle);
            if (entity == null)
            {
                return false;
            }

            entity.Beschriftung.Beschriften = Beschriften.Immer;
            RemoveLabeling(cadEditor.Drawing, new[] { (CadEntity)entity });
            return _labelingService.LabelDrawing(labelingDataProvider, cadEditor.Drawing, new[] { entity }, labelingTemplate, false);
        }

        /// <summary>
        /// Labels one object with the settings the user sets for it in the label editor; false when cancelled.
        /// </summary>
        public bool LabelObjectIndividual(ICadEditor cadEditor, ILabelingDataProvider labelingDataProvider, ILabelingTemplate labelingTemplate, string entityHandle)
        {
            var entity = GetEntityToLabel(cadEditor, entityHandle);
            if (entity == null || !CadApiLabelingEditors.EditLabelingSetting4Entity(cadEditor.Drawing, entity, labelingDataProvider, labelingTemplate))
            {
                return false;
            }

            entity.Beschriftung.Beschriften = Beschriften.Immer;
            RemoveLabeling(cadEditor.Drawing, new[] { (CadEntity)entity });
            return _labelingService.LabelDrawing(labelingDataProvider, cadEditor.Drawing, new[] { entity }, labelingTemplate, false);
        }

        /// <summary>
        /// Opens the label editor for the object of each given label (null: the selected or picked labels) and redraws
        /// an edited label at its place; true when one was edited.
        /// </summary>
        public bool EditLabelingOfObject(ICadEditor cadEditor, ILabelingDataProvider labelingDataProvider, ILabelingTemplate labelingTemplate,
            IEnumerable<BeschriftungsEntity> selectedLabelings)
        {
            var repository = cadEditor.Drawing.GetEntityRepository();
            if (selectedLabelings == null)
            {
                var entityEditor = new CadEntityEditor(cadEditor, repository);
                selectedLabelings = entityEditor.GetSelectedEntities().OfType<BeschriftungsEntity>().ToArray();
                if (!selectedLabelings.Any())
                {
                    selectedLabelings = entityEditor.StartSelectEntities(BeschriftungenWählenPrompt).OfType<BeschriftungsEntity>().ToArray();
                }
            }

            var edited = false;
            foreach (var label in selectedLabelings.ToArray())
            {
                if (!(repository.GetEntity(label.BeschrifteteEntityHandle) is IBeschriftbareEntity entity)
                    || !CadApiLabelingEditors.EditLabelingSetting4Entity(cadEditor.Drawing, entity, labelingDataProvider, labelingTemplate))
                {
                    continue;
                }

                entity.Beschriftung.Beschriften = Beschriften.Immer;
                KeepLabelPosition(entity, GetLabels(cadEditor.Drawing, new[] { entity }));
                edited |= _labelingService.LabelDrawing(labelingDataProvider, cadEditor.Drawing, new[] { entity }, labelingTemplate, true);
            }

            return edited;
        }

        /// <summary>
        /// The labels belong to a calculation result that no longer holds: each is drawn again, in red, at its place.
        /// </summary>
        public void LabelInvalidCalculationResult(BeschriftungsEntity[] beschriftungsEntities, IDrawing drawing)
        {
            foreach (var label in beschriftungsEntities)
            {
                if (!(drawing.GetEntityRepository().GetEntity(label.BeschrifteteEntityHandle) is IBeschriftbareEntity))
                {
                    continue;
                }

                var symbol = new BeschriftungsSymbol(label) { UngültigesErgebnis = true };
                label.Erase();
                symbol.AddToDrawing(drawing);
            }
        }

        /// <summary>
        /// The labels of the drawing by the handle of their labelled entity, for the given entities.
        /// </summary>
        private static Dictionary<string, BeschriftungsEntity[]> GetLabels(IDrawing drawing, IEnumerable<IBeschriftbareEntity> entities)
        {
            var handles = new HashSet<string>(entities.Select(e => ((CadEntity)e).Handle.ToString()));
            return drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>()
                .Where(l => l.BeschrifteteEntityHandle != null && handles.Contains(l.BeschrifteteEntityHandle))
                .GroupBy(l => l.BeschrifteteEntityHandle)
                .ToDictionary(g => g.Key, g => g.ToArray());
        }

        /// <summary>
        /// Stores where the entity's label stands, as its offset from the entity, and erases the label, so that the
        /// labelling service draws the new one there.
        /// </summary>
        private static void KeepLabelPosition(IBeschriftbareEntity entity, IDictionary<string, BeschriftungsEntity[]> labels)
        {
            var cadEntity = (CadEntity)entity;
            if (!labels.TryGetValue(cadEntity.Handle.ToString(), out var ownLabels))
            {
                return;
            }

            entity.Beschriftung.RelativePosition = ownLabels[0].GetCadObject().CenterPoint - cadEntity.GetCadObject().CenterPoint;
            foreach (var label in ownLabels)
            {
                label.Erase();
            }
        }

        private static IBeschriftbareEntity GetEntityToLabel(ICadEditor cadEditor, string entityHandle)
        {
            entityHandle ??= cadEditor.GetSelectedHandles().Select(h => h.ToString()).FirstOrDefault()
                             ?? cadEditor.UserActions.StartPickBoxSelection(ObjektWählenPrompt)?.SelectedObject?.Handle?.ToString();
            return entityHandle == null ? null : cadEditor.Drawing.GetEntityRepository().GetEntity(entityHandle) as IBeschriftbareEntity;
        }
    }
}
