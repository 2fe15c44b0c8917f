using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Einstellliste
{
    /// <summary>
    /// Supplies the rows of the valve-setting list for one design result.
    /// </summary>
    public interface IEinstellListeProvider
    {
        IEnumerable<EinstellbaresBauteilViewModel> GetEinstellbareBauteile(IAuslegungsErgebnis auslegungsErgebnis);
    }
}
