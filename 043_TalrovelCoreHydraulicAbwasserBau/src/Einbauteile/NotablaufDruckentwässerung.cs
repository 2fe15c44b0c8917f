/*
 * Emergency drain for pressure drainage. Its actual rainwater flow is set from outside through
 * SetRegenwasserIstAbfluss and read back through the overridden RegenwasserIstAbfluss.
 * TryGetStauhöhe hands that flow to the selected product to obtain the backwater height.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using static Talrovel.Core.BauteilLibrary.Persistence.componentTrade;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Notablauf bei Druckentwässerung.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.NotablaufDruckentwässerung)]
    public class NotablaufDruckentwässerung : Notablauf
    {
        /// <summary>
        /// Stays null until SetRegenwasserIstAbfluss is called, and this class offers no way to
        /// reset it to null.
        /// </summary>
        private Volumenstrom? _regenwasserIstAbfluss;

        /// <inheritdoc/>
        public override Volumenstrom? RegenwasserIstAbfluss => this._regenwasserIstAbfluss;

        /// <summary>
        /// Setzt den Regenwasserabfluss
        /// </summary>
        public void SetRegenwasserIstAbfluss(Volumenstrom volumenstrom)
        {
            this._regenwasserIstAbfluss = volumenstrom;
        }

        /// <inheritdoc/>
        public override Länge? TryGetStauhöhe()
        {
            // Without a product there is nothing to ask, so the height is reported as unknown.
            // Otherwise the flow is passed on even if it is still null.
            if (this.Produkt == null)
            {
                return null;
            }

            return this.Produkt.TryGetStauhöhe(this.RegenwasserIstAbfluss);
        }
    }
}
