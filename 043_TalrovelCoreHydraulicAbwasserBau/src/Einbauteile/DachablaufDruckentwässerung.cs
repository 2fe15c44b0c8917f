/*
 * Extends the roof drain for siphonic drainage by keeping an actual rainwater flow that is set
 * from outside. It passes that flow to the product to estimate the backwater height.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.DachablaufDruckentwässerung)]
    public class DachablaufDruckentwässerung : Dachablauf
    {
        #region Fields
        private Volumenstrom? _regenwasserIstAbfluss;
        #endregion
        /// <inheritdoc />
        public override Volumenstrom? RegenwasserIstAbfluss => _regenwasserIstAbfluss;
        /// <summary>
        /// Stores the flow that RegenwasserIstAbfluss returns; until this is called, that property
        /// is null.
        /// </summary>
        public void SetRegenwasserIstAbfluss(Volumenstrom volumenstrom)
        {
            _regenwasserIstAbfluss = volumenstrom;
        }

        public override Länge? TryGetStauhöhe()
        {
            // Without a product there is no estimate; otherwise the product computes the height
            // from the stored flow, which may still be null.
            if(Produkt == null) return null;
            return Produkt.TryGetStauhöhe(RegenwasserIstAbfluss);
        }
    }
}
