/*
 * Thermostatic valve embedded in a valve block. It takes its connections from the block and its
 * characteristics through a delegate. SetProdukt and Produkt both go to ParentBauteil, so the
 * product lives on the enclosing component.
 */
using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock
{
    [Serializable]
    public class HahnBlockIntegriertesThermostatventil : StatischesThermostatventil
    {
        public const string SymbolId = "INTEGRIERTESTHERMOSTATVENTIL";

        #region IBauteilMitProdukt

        public override string BauteilSymbolId
        {
            get => SymbolId;
            // The setter ignores assignments, so the symbol id stays SymbolId.
            set { }
        }
        #endregion

        #region IAufKvWertEinstellbaresHeizungsVentil
        /// <summary>
        /// Redeclares Merkmale with the concrete type and marks it read-only for designers such as
        /// the property grid; the value is still stored in the base property.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public new ThermostatventilMerkmale Merkmale { get => base.Merkmale; set => base.Merkmale = value; }
        #endregion
        #region Ctor

        public HahnBlockIntegriertesThermostatventil(AnschlussCollection anschlussCollection, Func<ThermostatventilMerkmale> bauteilMerkmaleFunc) : base(anschlussCollection)
        {
            // The delegate is stored, so each later call reads the characteristics the creator
            // currently holds.
            SetMerkmaleFunc(bauteilMerkmaleFunc);
        }

        public override string DisplayName => "Integriertes Thermostatventil";

        public override void SetProdukt(IProdukt produkt)
        {
            ParentBauteil.SetProdukt(produkt);
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the parent's product is not an
        /// IAufKvWertEinstellbaresVentil; ParentBauteil must be set first.
        /// </summary>
        public override IAufKvWertEinstellbaresVentil Produkt => (IAufKvWertEinstellbaresVentil)ParentBauteil.Produkt;


        #endregion
    }
}
