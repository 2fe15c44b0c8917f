using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;

public partial class NutzungseinheitVolumenstromNachDin1988
{
    /// <summary>
    /// The normally calculated fixtures of the unit without its washbasins, showers and baths:
    /// of those only the largest washbasin and the largest shower or bath are added back.
    /// </summary>
    private IEnumerable<VerbraucherDaten> RemoveAllNonStandardVerbraucher()
    {
        return VerbraucherDaten.Where(v => v.DurchflussBerechnungsTyp == DurchflussBerechnungsTyp.Normal
                                           && v.VerbraucherVariante != VerbraucherVariante.Waschtisch
                                           && v.VerbraucherVariante != VerbraucherVariante.Dusche
                                           && v.VerbraucherVariante != VerbraucherVariante.Badewanne);
    }
}
