/*
 * Represents a floor backflow stopper: a drainage object that also marks itself, through
 * IGegenRückstauSicherndesBauteil, as a component that secures against backwater. It keeps no
 * state of its own. The typed product view and the flap count are both read from the product the
 * base class holds, so they change as soon as a different product is set.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.SanitärObjekte;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.Bodenrückstauverschlüsse)]
    public class BodenRückstauVerschluss : EntwässerungsObjekt, IGegenRückstauSicherndesBauteil
    {
        // Productproperties
        #region Productproperties
        public new IBodenRückstauVerschluss? Produkt => (IBodenRückstauVerschluss?)base.Produkt;
        #endregion

        // Access Properties
        #region Properties

        public override string[] TypNamen => new[] { Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Boden_Rückstauverschlüsse };
        /// <summary>
        /// This is null while no product is set, because the null-conditional access
        /// short-circuits; otherwise it is the product's flap count.
        /// </summary>
        public int? AnzahlKlappen => Produkt?.AnzahlKlappen;
        #endregion
    }
}
