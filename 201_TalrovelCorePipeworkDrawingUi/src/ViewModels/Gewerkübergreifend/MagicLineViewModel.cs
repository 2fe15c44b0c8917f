using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend
{
    /// <summary>
    /// The options of the MagicLine function: SmartPipe's options (which MagicLineFunction's base reads) with the MagicLine ones.
    /// </summary>
    public class MagicLineViewModel : SmartPipeViewModel
    {
        public MagicLineViewModel(MagicLineOptions options, Levels levels, bool isSchema) : base(options, levels, isSchema)
        {
        }

        public new MagicLineOptions Options => (MagicLineOptions)base.Options;
    }
}
