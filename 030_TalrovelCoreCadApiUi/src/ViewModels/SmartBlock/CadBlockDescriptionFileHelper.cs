/*
 * Pairs a block description with its XML path. The DWG path is that path with its extension
 * changed, so a.xml gives a.dwg.
 */
using Talrovel.Ui.Wpf.ViewModels;
using System.IO;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    public class CadBlockDescriptionFileHelper
    {
        public string DwgFullFileName => Path.ChangeExtension(XmlFullFileName, "dwg");

        public string XmlFullFileName { get; set; }

        public CadBlockDescription CadBlockDescription { get; set; }
    }
}
