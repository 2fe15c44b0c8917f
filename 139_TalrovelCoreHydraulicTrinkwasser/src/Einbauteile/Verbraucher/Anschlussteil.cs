/*
 * Defines a wall connection or direct wall hydrant as a single consumer whose product is needed
 * for sizing. It passes an undefined medium and "Anschluss" to the base and installs
 * AnschlussteilMerkmale as its typed features.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.HWSA, componentKind.WallConnection)]
    [ComponentKind(componentTrade.HWSA, componentKind.DirectWallHydrant)]
    public class Anschlussteil : EinzelVerbraucherPw
    {
        /// <summary>
        /// Typed view over the base Merkmale, shown read-only in property editors. The cast fails
        /// if another Merkmale type is assigned through the base property.
        /// </summary>
        [ReadOnly(true)]
        public new AnschlussteilMerkmale Merkmale
        {
            get { return (AnschlussteilMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public Anschlussteil() : base(Medium.Nicht_definiert, "Anschluss")
        {
            Merkmale = new AnschlussteilMerkmale();
        }

        public override string[] TypNamen => new[] {Properties.Resources.BauteilTyp_Anschlussteil};
    }
}
