/*
 * Single cold consumer whose connection is named "NPW" and carries the medium
 * KaltesNiedertemperaturWasser. All behaviour comes from EinzelVerbraucherPw; this class only
 * fixes the medium, the connection name and the type names.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using System;

using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.Verbraucher)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.ZapfstelleEG)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.ZapfstelleOS)]
    [ProduktWirdFürDimensionierungGebraucht]
    public class EinzelVerbraucherNpw : EinzelVerbraucherPw
    {
        #region Constructoren
        /// <summary>
        /// Parameterless constructor chosen by the Unity container.
        /// </summary>
        [Microsoft.Practices.Unity.InjectionConstructor]
        public EinzelVerbraucherNpw() : base(Medium.KaltesNiedertemperaturWasser, "NPW")
        {
        }
        /// <summary>
        /// The callback supplying the characteristics is passed on unchanged to the base.
        /// </summary>
        public EinzelVerbraucherNpw(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc) : base(einzelVerbraucherMerkmaleFunc, Medium.KaltesNiedertemperaturWasser, "NPW")
        {
        }
        #endregion

        #region TypNamen
        /// <summary>
        /// A new array is built on each read: first the cold single-consumer name, then the general
        /// consumer name.
        /// </summary>
        public override string[] TypNamen => new[]
        {
            Properties.Resources.BauteilTyp_Einzelverbraucher_kalt,
            Properties.Resources.BauteilTyp_Verbraucher
        };
        #endregion
    }
}
