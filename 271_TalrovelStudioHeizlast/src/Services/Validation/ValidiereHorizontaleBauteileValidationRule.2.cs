using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.GewerkModel;
using Talrovel.Studio.Haustechnik.Services;
using Talrovel.Studio.Haustechnik.Services.DrawingValidation;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Errors.Fixes;
using Talrovel.Studio.Heizlast.GewerkModel;

namespace Talrovel.Studio.Heizlast.Services.Validation
{
    /// <summary>
    /// regel, die prüft ob die horizontalen bauteil nur aus einer ausgewähleten layer besteht.
    /// wenn nicht, dann gib eine Fehlermerkung zusätzlich zu der fix mit.
    /// </summary>
    public class ValidiereHorizontaleBauteileValidationRule : DrawingValidationRule
    {
        #region Overrides of DrawingValidationRule

        /// <summary>
        /// prüft die übergebenen CadEntities aus der dwg-Datei
        /// </summary>
        /// <param name="zuPrüfendeEntities"></param>
        /// <param name="zuPrüfendesGewerk"></param>
        public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkViewModel zuPrüfendesGewerk)
        {
            base.ValidateEntities(zuPrüfendeEntities, zuPrüfendesGewerk);

            // Alle Entities ausfiltern, die vom typ HorizontalesBauteilEntity sind
            var entities = zuPrüfendeEntities.OfType<HorizontalesBauteilEntity>();

            // zu jedem Bauteil die dazugehörende CadPolyLine holen und die Bauteile ermitteln,
            // deren Polyline nicht die Farbe des Bauteil-Layers hat
            var fehlerhafteEntities = entities
                .Select(entity => new { Entity = entity, Polyline = entity.GetGraphicAnnotation<CadPolyLine>().FirstOrDefault() })
                .Where(d => d.Polyline != null && !d.Polyline.LayerTableRecord.Color.ToArgb().Equals(d.Entity.LayerBauteil.Color.ToArgb()))
                .Select(d => d.Entity)
                .ToList();

            foreach (var entity in fehlerhafteEntities)
            {
                var validations = entity.GetErrorsInDocument();
                validations.Clear();
                // wenn der Layer der farbe nicht gleich ist, muss eine fehlermerkung generiert werden 
                validations.Add(new CreateVirtuelleWandEntityFix(Messages.CreateVirtuelleWandEntityFix_ParentNotExisting + Messages.CreateVirtuelleWandEntityFix_UseFixToChange,
                                                                 entity, entities.ToList(),
                                                                 Messages.CreateVirtuelleWandEntityFix_NewLayerName + entity.LayerBauteil.Name +
                                                                 Messages.CreateVirtuelleWandEntityFix_AppliedToAssignedPolyline));
            }
        }

        #endregion
    }
}
