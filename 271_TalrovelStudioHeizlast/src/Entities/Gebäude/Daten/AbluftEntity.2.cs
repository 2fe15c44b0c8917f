/*
 * Marks the exhaust-air block as an overflow case: it inherits all room-air data and behaviour and
 * only changes the answer of IsUeberstroemung.
 */
using Talrovel.Interface.Ids;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Services;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    /// <summary>
    /// Block Abluft
    /// </summary>
    [System.Serializable]
    public class AbluftEntity : RaumluftEntity
    {
        #region Overrides of RaumluftEntity

        /// <summary>
        /// Überströmluft liegt vor
        /// </summary>
        /// <returns></returns>
        public override bool IsUeberstroemung()
        {
            // A constant result, so every exhaust-air block counts as overflow air whatever values
            // the instance holds.
            return true;
        }

        #endregion
    }
}
