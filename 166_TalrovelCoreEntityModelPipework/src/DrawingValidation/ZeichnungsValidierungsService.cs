using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation
{
    /// <summary>
    /// Runs the drawing validation rules on the entities of one trade: one set before the pipework is optimised, one
    /// after it. Only enabled rules run, and only for the trades they name (none named: every trade).
    /// </summary>
    public class ZeichnungsValidierungsService
    {
        private readonly DrawingValidationRule[] _preOptimizationRules;
        private readonly DrawingValidationRule[] _postOptimizationRules;

        public ZeichnungsValidierungsService(IEnumerable<DrawingValidationRule> preOptimizationRules,
                                             IEnumerable<DrawingValidationRule> postOptimizationRules)
        {
            _preOptimizationRules = preOptimizationRules.ToArray();
            _postOptimizationRules = postOptimizationRules.ToArray();
        }

        public void RunPreOptimizationValidationRules(ICadEditor cadEditor, GewerkId gewerkId)
            => RunValidationRules(_preOptimizationRules, cadEditor.Drawing, gewerkId);

        public void RunPostOptimizationValidationRules(ICadEditor cadEditor, GewerkId gewerkId)
            => RunValidationRules(_postOptimizationRules, cadEditor.Drawing, gewerkId);

        private static void RunValidationRules(IEnumerable<DrawingValidationRule> rules, IDrawing drawing, GewerkId gewerkId)
        {
            var selectedRules = rules.Where(rule => rule.Options.IsEnabled && (!rule.GewerkIds.Any() || rule.GewerkIds.Contains(gewerkId))).ToList();
            if (!selectedRules.Any())
                return;

            var alleEntities = drawing.GetAllEntitiesFromGewerk(gewerkId).ToList();
            foreach (var rule in selectedRules)
                rule.ValidateEntities(alleEntities, gewerkId);
        }
    }
}
