/*
 * Runs a wizard dialog for arranging external references in the drawing and applies its result.
 * The existing xrefs, highest floor number first, are passed in, and their presence switches the
 * wizard into update mode. On confirmation, the arrangement service adds or exchanges the xrefs,
 * its messages are logged, and plan floors are regenerated from the building data. On cancel,
 * nothing changes.
 */
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.Wizards;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Services.EtagenGenerator;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class XRefWizardFunction : DrawingFunction
    {
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// Not readonly, because a first-time arrangement stores the options chosen in the wizard
        /// on this instance.
        /// </summary>
        private XRefWizardOptions _xRefWizardOptions;

        /// <summary>
        /// Shared with the floor generator in UpdateSchnitte, which reads the reference floor
        /// values written below.
        /// </summary>
        private readonly BuildingData _buildingData;

        public XRefWizardFunction(ICadEditor cadEditor, XRefWizardOptions xRefWizardOptions, BuildingData buildingData, IMessageCollection messageCollection) 
            : base(cadEditor)
        {
            _messageCollection = messageCollection;
            _xRefWizardOptions = xRefWizardOptions;
            _buildingData = buildingData;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            SetXRefWizardDialog wizard = new SetXRefWizardDialog();

            XrefArrangementService xrefArrangementService = new XrefArrangementService();
            XRefEntityInfo[] orderedXrefs = xrefArrangementService.GetXRefEntityInfos(Drawing).OrderByDescending(o => o.EtagenNr).ToArray();

            XRefWizardArrangementData xRefWizardArrangementData = new XRefWizardArrangementData
            {
                OrderedXRefItems = orderedXrefs,
                IsUpdating = orderedXrefs.Any(),
                XRefWizardOptions = _xRefWizardOptions
            };

            // A null result means the user cancelled the wizard.
            XRefWizardArrangementData result = wizard.Execute(xRefWizardArrangementData);

            if (result != null)
            {
                // When the wizard returns no options, this falls back to an unspecified
                // orientation, no block insertion and a null scale.
                var messages = xrefArrangementService.AddOrExchangeXrefs(
                    Drawing,
                    result.OrderedXRefItems.Reverse(),     // the reverse logs in the correct order
                    result.XRefWizardOptions?.InsertOrientation ?? InsertOrientation.Unspecified,
                    result.XRefWizardOptions?.InsertAsBlock ?? false,
                    result.XRefWizardOptions?.UserScaleValue);

                // The options and reference floor values are taken over only for a first
                // arrangement; in update mode the existing building data stays as it is.
                if (!result.IsUpdating)
                {
                    _xRefWizardOptions = result.XRefWizardOptions;
                    _buildingData.BezugsGeschossnummer = result.BezugsGeschossnummer.Value;
                    _buildingData.BezugsHoeheFussbodenOberkante = result.BezugsHoeheFussbodenOberkante.Value;
                }

                // All service messages go into one named logging block.
                using (_messageCollection.CreateLoggingBlock("XRefWizardMessages", false))
                {
                    foreach (var message in messages)
                    {
                        _messageCollection.Add(message, true);
                    }
                }

                // Runs last, so the floor generator sees the new xrefs and any updated reference
                // floor data.
                UpdateSchnitte();

                return DrawingFunctionReturnValue.Success;
            }

            return DrawingFunctionReturnValue.Cancel;
        }

        private void UpdateSchnitte()
        {
            EtagenGeneratorService etagenGeneratorService = new EtagenGeneratorService();
            etagenGeneratorService.ErstellePlanEtagen(Drawing, _buildingData);
        }
    }
}
