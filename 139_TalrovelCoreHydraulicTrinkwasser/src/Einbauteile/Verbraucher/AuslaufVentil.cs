/*
 * Defines drinking-water draw-off valves as single consumers with one outer connection. The
 * general valve uses plain drinking water and the connection name TW. The cold (PWC) and hot (PWH)
 * variants differ from it only in medium, connection name and type name. Every constructor ends in
 * the three-argument one, which builds the connection and hands it, with an optional
 * characteristics factory, to the base class.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
	[Serializable]
    [BauteilRegistration(BeschriftungsId = "Verbraucher;Einzelverbraucher")]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Installationswasser, componentKind.AuslaufVentilPw)]
	public class AuslaufVentilPw : EinzelVerbraucherMitEinemAnschluss
	{
		/// <summary>
		/// Passes no characteristics factory. The cold and hot subclasses use this for their
		/// parameterless constructors.
		/// </summary>
		protected AuslaufVentilPw(Medium medium, string anschlussName)
			: this(null, medium, anschlussName)
        {}

		/// <summary>
		/// This is the parameterless constructor that Unity picks when it creates the valve.
		/// </summary>
		[InjectionConstructor]
		public AuslaufVentilPw()
			: this(Medium.Trinkwasser, "TW")
		{ }

		/// <summary>
		/// The factory supplies the characteristics the valve reports. MischVerbraucherAuslauf
		/// passes one that adapts its mixed characteristics to the cold or hot draw-off point.
		/// </summary>
		public AuslaufVentilPw(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc, Medium medium, string anschlussName)
		    : base(einzelVerbraucherMerkmaleFunc, new TrinkwasserAnschluss(Anschlusstyp.Außen) { Name = anschlussName, Medium = medium })
        {}

        public override string[] TypNamen => new [] { "Trinkwasserauslaufventil" };
	}

    [Serializable]
    [BauteilRegistration(BeschriftungsId = "Verbraucher;Einzelverbraucher")]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Installationswasser, componentKind.AuslaufVentilPwc)]
    public class AuslaufVentilPwc : AuslaufVentilPw
    {
        [InjectionConstructor]
        public AuslaufVentilPwc()
            : base(Medium.PWC, "PWC")
        { }
        
        /// <summary>
        /// MischVerbraucherAuslauf uses this constructor, so the cold valve reads its draw-off
        /// point from the surrounding mixing part.
        /// </summary>
        public AuslaufVentilPwc(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc)
            : base(einzelVerbraucherMerkmaleFunc, Medium.PWC, "PWC")
        { }

        public override string[] TypNamen => new [] { "Trinkwasserauslaufventil (kalt)" };

    }

    [Serializable]
    [BauteilRegistration(BeschriftungsId = "Verbraucher;Einzelverbraucher")]
    [ProduktWirdFürDimensionierungGebraucht]
    public class AuslaufVentilPwh : AuslaufVentilPw
    {
        [InjectionConstructor]
        public AuslaufVentilPwh()
            : base(Medium.TrinkwasserWarm, "PWH")
        { }

        /// <summary>
        /// This is the hot-side counterpart of the cold valve's factory constructor, used the same
        /// way by MischVerbraucherAuslauf.
        /// </summary>
        public AuslaufVentilPwh(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc)
            : base(einzelVerbraucherMerkmaleFunc, Medium.TrinkwasserWarm, "PWH")
        { }

        public override string[] TypNamen => new [] { "Trinkwasserauslaufventil (warm)" };
    }
}
