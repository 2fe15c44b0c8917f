using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Results;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    #region Interfaceklasse der Verzugsanschlussstrategie

    #region Interfaceklasse der Verzugsanschlussstrategie

    /// <summary>
    /// Interfaceklasse der Klassen, die im RBZ-Programm zum Verzug der ZoneteCnts eingesetzt werden können
    /// </summary>
    public interface IVerzugStrategy
    {
        EinzelAnschlussErgebnis TryGetVerzugsAnschlussErgebnis(CntRoom cntRoom);
    }




    #endregion
    #endregion
}
