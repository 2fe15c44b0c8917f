/*
 * The schematic wizard's main form as the pipe data opens it (DPNIPipeData.Schemagenerator): it is
 * opened for a module in the working directory, with the company, the symbol folder and the DLL
 * folder, shown modally, and hands back the pipe-network document it built (GetUPWDoc; null when
 * none was built). The wizard itself (Handler_AMainForm, its raster controls and pages) is not in the
 * build yet: it waits for the wizard pages and data classes no part holds (see the csproj), so this
 * form builds no document yet and GetUPWDoc gives null, as when the wizard is cancelled.
 */
using System.Windows.Forms;
using Talrovel.Core.Schemagenerator.UniversalPipework;

namespace Talrovel.Core.Schemagenerator
{
    public class AMainForm : Form
    {
        UPWDocument m_upwDoc;

        public AMainForm(string workingDirectory, string modulId, string company, string symbolsPath, string dllPath)
        {
            Text = modulId;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>The document the wizard built, or null.</summary>
        public UPWDocument GetUPWDoc()
        {
            return m_upwDoc;
        }
    }
}
