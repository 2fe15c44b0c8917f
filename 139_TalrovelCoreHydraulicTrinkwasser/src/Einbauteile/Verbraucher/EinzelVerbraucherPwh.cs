/*
 * Single hot-water consumer whose connection is named "PWH" and carries the medium PWH. All
 * behaviour comes from EinzelVerbraucherPw; only the medium, name and type names differ.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.VerbraucherPWH)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.ZapfstellePWH)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.EinzelverbraucherPWH)]
    public class EinzelVerbraucherPwh : EinzelVerbraucherPw
    {
        #region Constructoren
        /// <summary>
        /// Parameterless constructor chosen by the Unity container.
        /// </summary>
        [Microsoft.Practices.Unity.InjectionConstructor]
        public EinzelVerbraucherPwh() : base(Medium.PWH, "PWH")
        {
        }
        /// <summary>
        /// The callback supplying the characteristics is passed on to the base.
        /// </summary>
        public EinzelVerbraucherPwh(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc) : base(einzelVerbraucherMerkmaleFunc, Medium.PWH, "PWH")
        {
        }

        #endregion

        #region TypNamen
        /// <summary>
        /// A new array is built on each read: first the warm single-consumer name, then the general
        /// consumer name.
        /// </summary>
        public override string[] TypNamen => new[]
        {
            Properties.Resources.BauteilTyp_Einzelverbraucher_warm,
            Properties.Resources.BauteilTyp_Verbraucher
        };
        #endregion

    }
}
