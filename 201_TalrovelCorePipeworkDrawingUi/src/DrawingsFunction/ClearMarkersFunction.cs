/*
 * Clears visual emphasis from the drawing while all layers are temporarily unlocked. It clears the
 * accentuation service's accentuations and then the editor's markers and highlights, and
 * regenerates the view after the section ends.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.Services;
using Teigha.DatabaseServices;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class ClearMarkersFunction : DrawingFunction
    {
        private readonly ICadAccentuationService _cadAccentuationService;

        public ClearMarkersFunction(ICadEditor cadEditor, ICadAccentuationService cadAccentuationService)
            : base(cadEditor)
        {
            _cadAccentuationService = cadAccentuationService;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            using (new AllLayersUnlockedSection(Drawing))
            {
                // The null-conditional call lets this function run without an accentuation
                // service; only the editor markers are cleared then.
                _cadAccentuationService?.ClearAccentuations(true);

                CadEditor.ClearMarkersAndHighlights();
            }

            CadEditor.Regen();
            return DrawingFunctionReturnValue.Success;
        }
    }
}
