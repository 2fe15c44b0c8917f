/*
 * The Talrovel base as the modules use it: the folder of the Talrovel DLLs (symbols, configuration
 * files) and the active project. Written from its callers (DPNIBase, DPNIPipeData, the label and
 * symbol dialogs); the rest of the base (ITalrovelBase in TalrovelBase.cs) waits for its missing classes.
 */
using System.IO;
using Talrovel.Interface.ProjectServices;

namespace Talrovel.Interface
{
    public partial class TalrovelBase
    {
        public TalrovelBase()
        {
            DLLPath = Path.GetDirectoryName(typeof(TalrovelBase).Assembly.Location);
        }

        public string DLLPath { get; }

        /// <summary>The project of the active window; there is only ever one.</summary>
        public Project ActiveProject { get; set; }
    }
}
