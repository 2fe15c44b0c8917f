using Talrovel.Core.Rbz.CntStrategies.Results;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Interfaceklasse der Klassen, die im RBZ-Programm zum Verzug der ZoneteCnts eingesetzt werden können
    /// </summary>
    public interface IVerzugSammelAnschlussStrategy
    {
        SammelAnschlussErgebnis TryGetSammelAnschlussErgebnis(EinzelAnschlussErgebnis einzelAnschlussErgebnis);
    }
}
