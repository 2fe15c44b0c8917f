using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
    /// <summary>
    /// Löscht ein CadObject über Einfabe der Handle-ID
    /// </summary>
    /// <remarks>
    /// Die Handle-ID muß mit allen 0en aufgefüllt werden, das ist kein Sonderfall sondern das
    /// wird auch bei normalen Handle-IDs so umgesetzt (CognitiveText)
    /// </remarks>
    [CommandRegistration("DeleteCadObject", Hidden = true)]
    internal class DeleteCadObjectCommand : CadApiCommand
    {

        /// <summary>
        /// Setzt oder ermittelt die Handle-ID
        /// </summary>
        /// <value>The handle.</value>
        public string Handle { get; set; }

        /// <summary>
        /// The Handle string is cast to CadHandle unchanged, so it must already carry the leading
        /// zeros the remarks require.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            CadDocument.Drawing.CadObjects.Erase((CadHandle) Handle);
        }
    }
}
