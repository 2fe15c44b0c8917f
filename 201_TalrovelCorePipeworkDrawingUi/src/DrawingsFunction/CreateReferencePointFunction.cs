/*
 * Adds no behaviour of its own. The constructor only hands the editor and the fixed entity name
 * "Referenzpunkt" to the CreateEntityFunction base constructor.
 */
using Talrovel.Core.CadApi;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    /// <summary>
    /// Fügt einen Referenzpunkt ein.
    /// </summary>
    /// <seealso cref="Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.CreateEntityFunction" />
    public class CreateReferencePointFunction : CreateEntityFunction
    {
        public CreateReferencePointFunction(ICadEditor cadEditor): base(cadEditor, "Referenzpunkt")
        {
        }
    }
}
