using Talrovel.Core.Rbz.Services.Configuration;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{

    #region Strategieklassen der Verzugssammelstrategien
    /// <summary>
    /// Basisklasse der Klassen, die im RBZ-Programm zum Verzug der ZoneteCnts eingesetzt 
    /// </summary>
    public abstract class VerzugsSammelStrategyBase :  SammelAnschlussStrategyBase, IVerzugSammelAnschlussStrategy
    {
        protected VerzugsSammelStrategyBase(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
        }
    }


    #endregion
}
