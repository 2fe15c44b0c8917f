using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Labeling.CalculationResultProvider;

namespace Talrovel.Core.Beschriftung.Services.Services
{
    /// <summary>
    /// Service zum Aktualisieren der Attribut-Werte der Teilstrecken-Symbole: a section symbol is a block reference
    /// of a section (its handle is one of the section's handles) with attributes whose tags name properties of the
    /// section, such as "Teilstreckennummer" or "Nennweite". Their values are written as the label texts are.
    /// </summary>
    public class TeilstreckenSymbolLabelingService
    {
        public void LabelDrawing(IDrawing drawing, CalculationResult calculationResult, LabelingTradeId labelingTradeId)
        {
            if (calculationResult == null)
            {
                return;
            }

            var dataProvider = new CalculationResultDataProvider(calculationResult, new string[0]);
            // LabelingTradeId (TW=1, AW=2, HZ=3) numbers its trades as GewerkId does.
            var layers = new HashSet<string>(GewerkLayerManager.Instance.GetLayers((GewerkId)(int)labelingTradeId).Select(l => l.CadLayerID));
            foreach (var section in calculationResult.Sections)
            {
                var tags = section.GetType().GetProperties().Select(p => p.Name).ToArray();
                foreach (var symbol in drawing.CadObjects.TryGetCadObjects(section.CadHandles.Select(h => h.Value)).OfType<CadBlockReference>()
                             .Where(b => layers.Contains(b.LayerID)))
                {
                    foreach (var tag in tags.Where(t => drawing.CadObjects.HasAttribute(symbol, t)))
                    {
                        var text = dataProvider.GetBeschriftungsText(new object[] { section }, "{0}", new[] { tag }, out _);
                        drawing.CadObjects.SetAttribute(symbol, tag, text);
                    }
                }
            }
        }

        /// <summary>
        /// The section values of the trade's symbols no longer hold: they show "---" until the next labelling.
        /// </summary>
        public void LabelInvalidCalculationResult(IDrawing drawing, GewerkId gewerkId)
        {
            var tags = typeof(Section).GetProperties().Select(p => p.Name).ToArray();
            var layerIds = GewerkLayerManager.Instance.GetLayers(gewerkId).Select(l => l.CadLayerID).ToArray();
            foreach (var symbol in drawing.CadObjects.GetCadObjects(layerIds).OfType<CadBlockReference>().ToArray())
            {
                foreach (var tag in tags.Where(t => drawing.CadObjects.HasAttribute(symbol, t)))
                {
                    drawing.CadObjects.SetAttribute(symbol, tag, CalculationResultDataProvider.PropertyValueIsNull);
                }
            }
        }
    }
}
