/*
 * Represents a roof drain with a single rainwater connection and roof-drain characteristics. The
 * constructor creates DachablaufMerkmale and the connection. The Merkmale property then exposes
 * the base characteristics as that type, and the DachablaufMerkmale override returns the same
 * object for code that works through the roof-drainage base class.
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
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.SanitärObjekte;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.AbwasserDachablauf)]
    public class Dachablauf : DachEntwässerungsObjekt
    {
        #region Konstruktor
        public Dachablauf()
        {
            Merkmale = new DachablaufMerkmale();
            // The single port No1 is typed for roof drainage and carries rainwater rather than
            // wastewater.
            Anschlüsse = new AnschlussCollection(new AbwasserAnschluss(Anschlusstyp.Dachentwässerung)
            {
                Name = Ports.No1,
                Medium = Medium.Regenabwasser,
            });
            // Adapters are allowed on the port, so pipes of other dimensions can be connected.
            Anschlüsse.SetCanHaveAdapters(true);
            
        }
        #endregion

        /// <inheritdoc />
        public override string[] TypNamen => new[]{Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Dachablauf};

        // Productproperties
        #region Productproperties
            
        public new DachablaufMerkmale Merkmale 
        {
            // This relies on the constructor having stored DachablaufMerkmale in the base
            // property; the setter keeps that type because it accepts only DachablaufMerkmale.
            get => (DachablaufMerkmale)base.Merkmale;
            set => base.Merkmale = value; 
        }
        #endregion

        /// <summary>
        /// Gives the roof-drainage base class the same object as Merkmale.
        /// </summary>
        public override DachablaufMerkmale? DachablaufMerkmale => Merkmale;
    }
}
