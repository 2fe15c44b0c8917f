/*
 * Single consumer on a PWC connection named "PWC" that also reports the maximum flushing volume of
 * its product. Everything else comes from EinzelVerbraucherPw.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{

    [Serializable]

    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.EinzelverbraucherPWC)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.ZapfstellePWC)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.EntnahmestellePWC)]
    public class EinzelVerbraucherPwc : EinzelVerbraucherPw, IMaximalesSpülvolumenPwc
    {
        #region Constructoren
        /// <summary>
        /// Parameterless constructor chosen by the Unity container.
        /// </summary>
        [Microsoft.Practices.Unity.InjectionConstructor]
        public EinzelVerbraucherPwc() : base(Common.Domaintypes.Hydraulik.Medium.PWC, "PWC")
        {
        }
        /// <summary>
        /// The characteristics callback is handed on to EinzelVerbraucherPw together with the PWC
        /// medium and name.
        /// </summary>
        public EinzelVerbraucherPwc(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc) : base(einzelVerbraucherMerkmaleFunc, Common.Domaintypes.Hydraulik.Medium.PWC, "PWC")
        {
        }

        #endregion

        #region IMaximalesSpülvolumenPwc
        /// <summary>
        /// Returns null when no IEntnahmeArmatur is set, because Produkt is then null.
        /// </summary>
        public Volumen? MaximalesSpülvolumenPwc => Produkt?.MaximalesSpülvolumenPwc;
        #endregion

        #region TypNamen
        /// <summary>
        /// Uses the same cold type names as EinzelVerbraucherNpw.
        /// </summary>
        public override string[] TypNamen => new[]
        {
            Properties.Resources.BauteilTyp_Einzelverbraucher_kalt,
            Properties.Resources.BauteilTyp_Verbraucher
        };
        #endregion
    }
}
