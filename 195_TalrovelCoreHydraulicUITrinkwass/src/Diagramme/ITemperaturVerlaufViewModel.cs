using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    /// <summary>
    /// A temperature curve of a flow path that 170's temperature container shows and hands the section
    /// selection on to.
    /// </summary>
    public interface ITemperaturVerlaufViewModel
    {
        void OnSelectedTeilstreckenChanged(IEnumerable<Teilstrecke>? selectedTeilstrecken);
    }
}
