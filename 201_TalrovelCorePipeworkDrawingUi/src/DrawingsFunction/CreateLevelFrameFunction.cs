/*
 * Places level frames through the repeated entity creation with the fixed class name "Etage".
 */
using Talrovel.Core.CadApi;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class CreateLevelFrameFunction : CreateEntityFunction
    {
        public CreateLevelFrameFunction(ICadEditor cadEditor)
            : base(cadEditor, "Etage")
        {
        }
    }
}
