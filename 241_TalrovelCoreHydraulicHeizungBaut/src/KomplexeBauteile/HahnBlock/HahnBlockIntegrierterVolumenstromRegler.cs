/*
 * Flow-rate regulator embedded in a valve block, built from two thermal connections and a delegate
 * that supplies its characteristics. Product handling goes to ParentBauteil, so the product is
 * stored on the enclosing component and not on the regulator.
 */
using System;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock
{
    [Serializable]
    public class HahnBlockIntegrierterVolumenstromRegler : ThermostatventilMitVolumenstromRegler
    {
        public const string SymbolId = "INTEGRIERTERVOLUMENSTROMREGLER";

        #region DE
        public override string[] TypNamen => new[] { DisplayName };
        #endregion
        #region IBauteilMitProdukt

        public override string BauteilSymbolId
        {
            get => SymbolId;
            // The setter ignores assignments, so the symbol id stays SymbolId.
            set { }
        }
        #endregion
        #region Ctor

        public HahnBlockIntegrierterVolumenstromRegler(ThermischerAnschluss anschluss1, ThermischerAnschluss anschluss2, Func<ThermostatventilMitVolumenstromReglerMerkmale> bauteilMerkmaleFunc)
        {
            // The two connections are joined into one linked pair here; callers pass loose
            // connections, not a collection.
            Anschlüsse = new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(anschluss1, anschluss2);
            // The delegate is stored, not its current result; the valve block passes one that
            // reads its own Merkmale.
            SetMerkmaleFunc(bauteilMerkmaleFunc);
        }

        public override string DisplayName => Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources.BauteilTyp_Integrierter_Volumenstromregler;

        public override void SetProdukt(IProdukt produkt)
        {
            // ParentBauteil must be set before this is called.
            ParentBauteil.SetProdukt(produkt);
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the parent's product does not implement
        /// IThermostatVentilMitVolumenstromRegler.
        /// </summary>
        public IThermostatVentilMitVolumenstromRegler Produkt => (IThermostatVentilMitVolumenstromRegler)ParentBauteil.Produkt;

        #endregion
    }
}
