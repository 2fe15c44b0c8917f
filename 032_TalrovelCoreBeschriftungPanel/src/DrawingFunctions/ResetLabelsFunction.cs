/*
 * Clears and resets the labels of one trade. It fetches the entity selection, removes existing
 * labeling from those entities and resets labeling on those that are labelable. This runs under a
 * progress dialog and inside a section that ignores document modifications, and the
 * drawing-changed notification is raised afterwards.
 */
using Talrovel.Core.Beschriftung.Panel.ExtensionMethods;
using Talrovel.Core.Beschriftung.Panel.Properties;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using System.Linq;
using Talrovel.Common.UiServices.ProgressDlg;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
    public class ResetLabelsFunction : BeschriftungsEngineBaseFunction
    {
        private readonly LabelingTradeId _labelingTradeId;
        /// <summary>
        /// Passed as the third argument of GetEntitySelection; LabelingFunctions sets it to true
        /// for ResetLabels and false for the WithoutInteraction variant.
        /// </summary>
        private readonly bool _useSelectedHandles;
        public ResetLabelsFunction(ICadEditor cadEditor, LabelingTradeId labelingTradeId, bool useSelectedHandles) :
            base(cadEditor)
        {
            _labelingTradeId = labelingTradeId;
            _useSelectedHandles = useSelectedHandles;

        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var cadEntities = CadEditor.GetEntitySelection(_labelingTradeId, false, _useSelectedHandles);
            // A null selection returns Cancel before any progress dialog opens or any label
            // changes.
            if (cadEntities == null)
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            // Assigns the inherited Progress property, which is disposed when the block ends.
            using (Progress = new Progress(Resources.BeschriftungsEngineBaseFunction_Beschriftung, null))
            {
                using (new IgnoreCadDocumentModificationsSection(Drawing, false))
                {
                    // Removal runs first so that reset starts from entities without labels.
                    BeschriftungsEngine.RemoveLabeling(Drawing, cadEntities);
                    // Only entities implementing IBeschriftbareEntity are reset; the others just
                    // lose their labels.
                    BeschriftungsEngine.ResetLabeling(Drawing, cadEntities.OfType<IBeschriftbareEntity>());
                }
                Drawing.OnDrawingChanged();
                return DrawingFunctionReturnValue.Success;
            }
        }
    }
}
