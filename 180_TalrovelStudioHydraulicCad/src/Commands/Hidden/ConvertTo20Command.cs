/*
 * Runs the injected upgrade rule once against the current CAD document, with no user input.
 */
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Services.RohrnetzOptimierung.Rules;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("ConvertTo20", Hidden = true)]
    public class ConvertTo20Command : CadEntityCommand
    {
        /// <summary>
        /// Supplied by the command model's constructor injection; it holds all of the conversion
        /// logic.
        /// </summary>
        private readonly UpgradeToStudio20Regel _upgradeToStudio20Regel;

        public ConvertTo20Command(
            UpgradeToStudio20Regel upgradeToStudio20Regel)
        {
            _upgradeToStudio20Regel = upgradeToStudio20Regel;
        }

        public override void ExecuteNonInteractive()
        {
            // The rule needs the concrete DocumentHandling document type, so the cast throws
            // InvalidCastException if the document is any other implementation.
            _upgradeToStudio20Regel.Execute((Talrovel.Studio.CadApi.DocumentHandling.CadDocument)CadDocument);
        }
    }
}
