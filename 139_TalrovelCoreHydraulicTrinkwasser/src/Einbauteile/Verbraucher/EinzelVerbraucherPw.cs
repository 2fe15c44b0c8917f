/*
 * Single drinking-water consumer with one arrow-type drinking-water connection whose name and
 * medium come from the constructor. Every constructor ends in the three-argument one, which builds
 * that connection; the parameterless one uses medium Unbestimmt and the name "TW". Subclasses pass
 * their own medium and name through the protected or public constructors.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.ZapfstelleKW)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.ZapfstelleWW)]
    public class EinzelVerbraucherPw : EinzelVerbraucherMitEinemAnschluss
    {
        #region Constructoren
        /// <summary>
        /// Passes a null characteristics callback on to the base.
        /// </summary>
        protected EinzelVerbraucherPw(Medium medium, string anschlussName) : this(null, medium, anschlussName)
        {
        }
        /// <summary>
        /// Parameterless constructor chosen by the Unity container.
        /// </summary>
        [Microsoft.Practices.Unity.InjectionConstructor]
        public EinzelVerbraucherPw() : this(Medium.Unbestimmt, "TW")
        {
        }
        /// <summary>
        /// The connection is built inline in the base call because the base constructor needs it
        /// before this body runs.
        /// </summary>
        public EinzelVerbraucherPw(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc, Medium medium, string anschlussName) : base(einzelVerbraucherMerkmaleFunc,
            new TrinkwasserAnschluss(Anschlusstyp.Pfeilanschluss)
            {
                Name = anschlussName,
                Medium = medium
            }
        )
        {
        }
        #endregion

        #region TypNamen
        /// <summary>
        /// A new array is built on each read: first the single-consumer name, then the general
        /// consumer name.
        /// </summary>
        public override string[] TypNamen => new[]
        {
            Properties.Resources.BauteilTyp_Einzelverbraucher,
            Properties.Resources.BauteilTyp_Verbraucher
        };
        #endregion
    }
}
