/*
 * Works out which drawing entities a labelling or reset action should affect. Only entities on the
 * trade's CAD layers or their matching labelling layers count. If the user has selected any such
 * entities, a Yes/No/Cancel box lets them choose between the selection and the whole drawing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Core.Beschriftung.Panel.Properties;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Beschriftung.Panel.ExtensionMethods
{
    public static class DrawingExtensions
    {
        /// <summary>
        /// Example: five entities on the trade layers are selected, so the message reports 5; Yes
        /// returns those five, No returns every entity on the trade layers, and Cancel or closing
        /// the box returns an empty array. The beschriften flag only picks the wording, labelling
        /// or resetting.
        /// </summary>
        public static CadEntity[] GetEntitySelection(this ICadEditor cadEditor,
            LabelingTradeId labelingTradeId, bool beschriften, bool useSelectedHandles)
        {
            var repository = cadEditor.Drawing.GetEntityRepository();

            var selectedCadHandles = useSelectedHandles 
                ? cadEditor.GetSelectedHandles().Select(h => h.ToString()).ToArray()
                : [];

            var selectedCadEntities = GetEntitiesFromActiveGewerk(repository.GetEntities(selectedCadHandles), labelingTradeId)
                .ToArray();

            var allCadEntities = GetEntitiesFromActiveGewerk(repository.GetEntities(), labelingTradeId)
                .ToArray();

            // handle selection
            if (!selectedCadEntities.Any())
            {
                return allCadEntities;
            }

            var dlgResult = MessageBox.Show(
                $"{string.Format(Resources.GetEntitySelection_x_Zeichnungsobjekte_markiert, selectedCadEntities.Length)} " +
                (beschriften ? Resources.GetEntitySelection_nur_markierte_Objekte_beschriften : Resources.GetEntitySelection_nur_markierte_Objekte_zurücksetzen),
                Resources.MessageBoxCaption_Hinweis,
                MessageBoxButton.YesNoCancel);

            return dlgResult switch
            {
                MessageBoxResult.Yes => selectedCadEntities.ToArray(), // with selection
                MessageBoxResult.No => allCadEntities, // drawing only
                _ => []
            };
        }

        /// <summary>
        /// Accepts an entity when its CAD object's layer is one of the trade's layers or the
        /// labelling layer that GetBeschriftungsLayerId gives for one of them; Union drops
        /// duplicate IDs, and null entities are skipped.
        /// </summary>
        private static List<CadEntity> GetEntitiesFromActiveGewerk(IEnumerable<CadEntity> entities, LabelingTradeId labelingTradeId)
        {
            var beschriftungsLayer = GewerkLayerManager.Instance.GetLayers(labelingTradeId)
                .Select(l => l.CadLayerID)
                .Union(GewerkLayerManager.Instance.GetLayers(labelingTradeId)
                    .Select(l => BeschriftungsSymbol.GetBeschriftungsLayerId(l.CadLayerID)));

            return entities.Where(e => e != null && beschriftungsLayer.Contains(e.GetCadObject().LayerID))
                .ToList();
        }
    }
}
