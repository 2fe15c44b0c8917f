/*
 * Builds the cooler's circulation path as a series of three parts in flow order: pump, check valve
 * and the Kv-based apparatus. The pump's start connection is the external entry Pwcc and the
 * apparatus's target connection is the internal exit Pwcc_int, both looked up by name in
 * Anschlüsse. The Kv callback is passed through to the apparatus unchanged.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc
{
    using System;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Anschlüsse;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    /// <summary>
    /// Zirkulations-Reihenbauteil für den Kaltwasserkühler
    /// </summary>
    [Serializable]
    public class KaltwasserKühlerZirkulationsReihenBauteil : ReihenBauteil
    {
        /// <summary>
        /// These names must match the Name values given in the constructor; renaming one side
        /// breaks the corresponding lookup.
        /// </summary>
        private const string NameExternerAnschluss = "Pwcc";

        private const string NameInternerAnschluss = "Pwcc_int";

        /// <summary>
        /// Kept as a field so the owning cooler can rebind its Kv callback after deserialization.
        /// </summary>
        public readonly KaltwasserKühlerSegmentMitApparateDruckverlust PwccApparat;

        /// <summary>
        /// Its Merkmale receive the pump product chosen by the product service.
        /// </summary>
        public readonly Pumpe Pumpe;

        public Anschluss ExternerPwccAnschluss
        {
            get
            {
                return this.Anschlüsse[NameExternerAnschluss];
            }
        }

        public Anschluss InternerPwccAnschluss
        {
            get
            {
                return this.Anschlüsse[NameInternerAnschluss];
            }
        }

        /// <summary>
        /// getKvWert is not called here; the apparatus evaluates it on each pressure-loss
        /// calculation.
        /// </summary>
        public KaltwasserKühlerZirkulationsReihenBauteil(Func<KvWert?> getKvWert)
        {
            this.Pumpe = new TrinkwasserPumpe(
                new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(new TrinkwasserAnschluss() { Anschlusstyp = Anschlusstyp.StartAnschluss, Medium = Common.Domaintypes.Hydraulik.Medium.TrinkwarmWasser, Name = NameExternerAnschluss }, new TrinkwasserAnschluss() { Anschlusstyp = Anschlusstyp.ZielAnschluss, Medium = Common.Domaintypes.Hydraulik.Medium.TrinkwarmWasser, Name = "pumpe_out" }))
                          {
                              Name = Properties.Resources.BauteilName_Kaltwasserkühler_Pumpe
                          };

            // Created with its parameterless constructor and not kept in a field, so it is
            // reachable only through Einbauteile.
            var rückflussverhinderer = new Rückflussverhinderer();

            this.PwccApparat =
                new KaltwasserKühlerSegmentMitApparateDruckverlust(
                    new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                        new TrinkwasserAnschluss() { Anschlusstyp = Anschlusstyp.StartAnschluss, Medium = Common.Domaintypes.Hydraulik.Medium.TrinkwarmWasser, Name = "Pwcc_in" },
                        new TrinkwasserAnschluss() { Anschlusstyp = Anschlusstyp.ZielAnschluss, Medium = Common.Domaintypes.Hydraulik.Medium.TrinkwarmWasser, Name = NameInternerAnschluss }), 
                    Properties.Resources.BauteilName_Kaltwasserkühler_Zirkulation,
                        getKvWert);

            // The array order follows the flow from the Pwcc entry through the check valve to the
            // apparatus exit.
            this.Einbauteile = new BauteilMitZweiAnschlüssen[] { this.Pumpe, rückflussverhinderer, this.PwccApparat };
        }

        /// <summary>
        /// The apparatus, not the pump, represents the series component and through it the whole
        /// cooler.
        /// </summary>
        public override Einbauteil Repräsentant
        {
            get
            {
                return this.PwccApparat.Repräsentant;
            }
        }
    }
}
