/*
 * Lets the CAD editing layer edit the labels of the given entities through a labeling dialog
 * function. The constructor stores the editor, calculation result, data provider and template
 * unchanged. Each call to Edit passes them to a new EditLabelingOfObjectFunction, preselects the
 * entities' handles and runs it. Edit reports whether that run returned Success.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Labeling.Data;
using System.Linq;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

namespace Talrovel.Dpni.BricsCad.EntityEditors
{
    /// <summary>
    ///   <para>Provides editing at visual elements of  beschriftung hotspots and beschriftungs objects.</para>
    /// </summary>
    public class BeschriftungsEntityEditor : ICadEntityEditor
    {
        private readonly ICadEditor _cadEditor;
        private readonly CalculationResult _calculationResult;
        private readonly ILabelingDataProvider _labelingDataProvider;
        private readonly ILabelingTemplate _labelingTemplate;

        public BeschriftungsEntityEditor(ICadEditor cadEditor, CalculationResult calculationResult, ILabelingDataProvider labelingDataProvider, ILabelingTemplate labelingTemplate)
        {
            _cadEditor = cadEditor;
            _calculationResult = calculationResult;
            _labelingDataProvider = labelingDataProvider;
            _labelingTemplate = labelingTemplate;
        }
        public bool Edit(IDrawing cadDocument, System.Collections.Generic.IEnumerable<CadEntity> entities)
        {
            // The handles are collected into an array here, so the entity sequence is enumerated
            // once, before the dialog runs.
            var dialog = new EditLabelingOfObjectFunction(_cadEditor, _calculationResult, _labelingDataProvider, _labelingTemplate)
                             {PreselectedCadHandles = entities.Select(e => e.Handle).ToArray()};
            var result = dialog.Execute();
            // Only Success gives true; any other return value gives false.
            return result == DrawingFunctionReturnValue.Success;
        }
    }
}
