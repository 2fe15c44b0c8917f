/*
 * Runs the drawing validation rules over the entities that lie on the layers of one Gewerk. The
 * constructor takes the rules and has each one load its options once. On each call,
 * ValidateDrawing opens a logging block, clears earlier markers and collects the entities. It then
 * picks the enabled rules that apply to the Gewerk and runs them in turn while redraw is disabled,
 * advancing the progress indicator by one per rule.
 */
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation
{
    public class ZeichnungsValidierungsService : IZeichnungsValidierungsService
    {
        private readonly IProgressIndicator _progressIndicator;
        private readonly IMessageCollection _messageLogger;

        public IEnumerable<DrawingValidationRule> ValidationRules { get; private set; }

        public ZeichnungsValidierungsService(DrawingValidationRule[] validationRules, IMessageCollection messageLogger,IProgressIndicator progressIndicator)
        {
            ValidationRules = validationRules;
            _progressIndicator = progressIndicator;
            _messageLogger = messageLogger;
            // Options are loaded here, before any ValidateDrawing reads rule.Options.IsEnabled.
            LoadValidationRuleOptions();
        }

        public void ValidateDrawing(IExtendedCadEditor cadEditor, GewerkId gewerkId)
        {
            using (_messageLogger.CreateLoggingBlock("ZeichnungsValidierungsService"))
            {
                _progressIndicator.Description = "Zeichnungsprüfung vorbereiten...";

                cadEditor.ClearMarkersAndHighlights();
                // The list is materialized once, so every rule receives the same list instead of
                // querying the entity repository again.
                var alleEntities = GetAllEntitiesFromGewerk(cadEditor.Drawing, gewerkId).ToList();

                // A rule with no GewerkIds applies to every Gewerk; otherwise the Gewerk must be
                // in its list.
                var selectedRules = ValidationRules.Where(rule => rule.Options.IsEnabled && (!rule.GewerkIds.Any() || rule.GewerkIds.Contains(gewerkId))).ToList();
                // There is one progress step per selected rule, matching the increment at the end
                // of each loop pass.
                _progressIndicator.ProgressMaximum = selectedRules.Count;
                // The section covers the whole loop and is disposed by the using, also when a rule
                // throws.
                using (new DisableRedrawAndActionsSection(cadEditor.Drawing))
                {
                    foreach (var zeichnungsValidierungsRegel in selectedRules)
                    {
                        _progressIndicator.Description = zeichnungsValidierungsRegel.Description;
                        zeichnungsValidierungsRegel.ValidateEntities(alleEntities, gewerkId);
                        _progressIndicator.ProgressValue++;
                    }
                }
            }
        }

        /// <summary>
        /// Gibt alle Entities im Gewerktspezifischen Layer.
        /// </summary>
        private IEnumerable<CadEntity> GetAllEntitiesFromGewerk(IDrawing cadDocument, GewerkId gewerkId)
        {
            // The entities are filtered by the CAD layer IDs of the Gewerk's logical layers.
            var cadLayerIds = GetLogicalLayers(gewerkId).Select(x => x.CadLayerID).ToArray();
            return cadDocument.GetEntityRepository().GetEntities(null, cadLayerIds);
        }

        private IEnumerable<LogicalLayer> GetLogicalLayers(GewerkId gewerkId)
        {
            return LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId);
        }

        private void LoadValidationRuleOptions()
        {
            foreach (var rule in ValidationRules)
            {
                rule.LoadOptions();
            }
        }
    }
}
