/*
 * Reports drawing objects that lie on layers registered for the checked Gewerk but are not among
 * the entities passed in for validation. ValidateEntities puts the handles of the given entities
 * into a set, collects the CAD layer IDs of the matching registered logical layers, fetches every
 * CAD object on those layers from the drawing, skips texts and leaders, and logs a deletable error
 * for each remaining object whose handle is missing from the set. The constructor passes the
 * rule's name, description, message collection and the Gewerke TW, AW and HZ to the base class.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;

#endregion

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules
{
    internal class FindNonEntitiesOnTalrovelLayerValidationRule : DrawingValidationRule
    {
        #region Constructors

        public FindNonEntitiesOnTalrovelLayerValidationRule(IMessageCollection messageCollection, IDrawing drawing)
            : base(
                      "Ungültige Bauteile auf Talrovel-Layern finden",
                      "Findet ungültige Bauteile auf Talrovel-Layern",
                      messageCollection,
                      GewerkId.TW,
                      GewerkId.AW,
                      GewerkId.HZ)
        {
            _drawing = drawing;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prüft die übergebenen Entities.
        /// </summary>
        /// <param name="zuPrüfendeEntities">Zu prüfende Entities.</param>
        /// <param name="zuPrüfendesGewerk">Zu prüfendes Gewerk.</param>
        public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkId zuPrüfendesGewerk)
        {
            // Handles are compared as strings and duplicates collapse in the set. If no entities
            // are passed in, every non-text, non-leader object on these layers is reported.
            var existierendeEntities = new HashSet<string>();
            foreach (var entity in zuPrüfendeEntities)
                existierendeEntities.Add(entity.Handle);

            var zuPrüfendeLayer = (from item in LogicalLayers.Instance.RegisteredLayers where item.GewerkId == zuPrüfendesGewerk select item.CadLayerID).ToArray();
            var objectsOnTalrovelLayer = _drawing.CadObjects.GetCadObjects(zuPrüfendeLayer);
            // Texts and leaders are never reported, even when they are not entities. The filter is
            // lazy and is only evaluated in the loop below.
            var zuPrüfendeObjects = objectsOnTalrovelLayer.Where(c => !(c is CadText) && !(c is CadLeader));

            // Each error carries the object's handle and its layer ID, and is flagged so the
            // object may be deleted.
            foreach (var cadObjekt in zuPrüfendeObjects)
                if (!existierendeEntities.Contains(cadObjekt.Handle))
                    MessageLogger.Add(
                        new InvalidDrawingObjectException(
                            DitaText.Create_Deprecated(
                                string.Format(Resources.FindNonEntitiesOnTalrovelLayerValidationRule_Unbekanntes_Objekt_auf_Talrovel_Layer, cadObjekt.LayerID),
                                "MSG_UnbekanntesObjektAufTalrovelLayer"),
                            cadObjekt.Handle) {CanDeleteDrawingObject = true});
        }

        #endregion

        #region Fields

        /// <summary>
        /// Set in the constructor and used only to look up the objects on the layers.
        /// </summary>
        private readonly IDrawing _drawing;

        #endregion
    }
}
