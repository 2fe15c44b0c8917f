/*
 * Binds the Document perspective type to the base perspective behaviour and adds no behaviour of
 * its own.
 */
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class DocumentPerspectiveBehaviour : PerspektiveBehaviour
    {
        public DocumentPerspectiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem, LayerSettingsController layerSettingsController) 
            : base(documentViewModel, dpniTradeItem, layerSettingsController, Core.Calculation.Ui.PerspectiveType.Document)
        {
        }

    }
}
