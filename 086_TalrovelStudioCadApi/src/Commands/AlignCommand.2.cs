/*
 * Base for the align, distribute and rotate commands. It exposes the document's alignment service
 * and, when nothing is preselected, prompts the user for a crossing-box selection. Each subclass
 * then passes the resolved objects and the anchor handle to one service method.
 */
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Services;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.Services;
using Teigha.Runtime;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// base of the align and rotate commands
    /// </summary>
    public abstract class AlignCommand : CadApiCommand 
    {
        /// <summary>
        /// Looked up from the document's services on every access, not cached.
        /// </summary>
        public CadObjectAlignmentService CadObjectAlignmentService
        { get { return cadDocument.Services.Get<CadObjectAlignmentService>(); } }

        public override void GetUserInput(ref bool Cancel)
        {
            // A preselection skips the crossing-box prompt entirely.
            if (selection.ids.Maybe().Any())
            {
                return;
            }

            var handles = cadDocument.CadUserActions.StartCrossingBoxSelection("Select first corner of crossing box", "Select opposite corner");

            selection.ids = handles.Maybe().Select(x => x.ToCadHandle()).ToArray();
            // Cancel is set when the crossing box yields no handles.
            Cancel = selection.ids.None();
        }
    }
}
