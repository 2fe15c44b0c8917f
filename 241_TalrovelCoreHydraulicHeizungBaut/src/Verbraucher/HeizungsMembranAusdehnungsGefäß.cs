/*
 * Models a heating membrane expansion vessel as a single-connection terminating part that stores
 * design pressures and volumes as optional values. The minimum and maximum fill pressures are
 * derived from these stored values together with the selected vessel's nominal volume. They are
 * computed as gauge pressures by converting to absolute pressure with 1 bar of atmosphere.
 * Selecting a product also copies its connection geometry onto the vessel's only connection.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using System.Diagnostics;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
    using Talrovel.Material.TechnicalData.HeizungsArmaturen;
    using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung2, componentKind.HeizungsMembranAusdehnungsGefäß)]
    [DebuggerDisplay("HeizungsMembranAusdehnungsGefäß, MagTyp={MagTyp}")]
    public class HeizungsMembranAusdehnungsGefäß : HeizungsTerminierungsBauteil
    {
        public override string[] TypNamen => new string[] { Properties.Resources.BauteilTyp_Membranausdehnungsgefäß };
        
        public new IMembranAusdehnungsGefäß Produkt => (IMembranAusdehnungsGefäß)base.Produkt;
        
        public Volumen? AnlagenVolumen { get; set; }

        public Druck? SicherheitsVentilAnsprechDruck { get; set; }

        public Volumen? AusdehnungsVolumen { get; set; }

        public Druck? StatischerDruck { get; set; }

        public Druck? VerdampfungsDruck { get; set; }

        /// <summary>
        /// Regeldruck Anlage kalt
        /// </summary>
        public Druck? VorDruck { get; set; }

        public MagTyp? MagTyp { get; set; }

        /// <summary>
        /// Min. Füllvordruck vor Anlagebefüllung
        /// </summary>
        public Druck? MindestFüllDruck
        {
            // The result is null when no vessel product is selected. Otherwise the calculation is
            // delegated, so callers holding a candidate vessel can use the same formula without
            // selecting it first.
            get
            {
                var produkt = this.Produkt;
                if (produkt == null)
                {
                    return null;
                }

                return this.GetMindestFüllDruck(produkt);
            }
        }

        /// <summary>
        /// The formula is ((VorDruck + 1 bar) · nominal volume / (nominal volume − Wasservorlage))
        /// − 1 bar. For example, a VorDruck of 1.5 bar, a 50 L vessel and a 5 L Wasservorlage give
        /// 2.5 · 50 / 45 − 1 ≈ 1.78 bar. The result is null only when Wasservorlage is unset.
        /// VorDruck must have a value, or Value throws.
        /// </summary>
        public Druck? GetMindestFüllDruck(IMembranAusdehnungsGefäß membranAusdehnungsGefäß)
        {
            if (!this.Wasservorlage.HasValue)
            {
                return null;
            }

            var mndNennVolumen = membranAusdehnungsGefäß.NennInhalt;
            var atmosphaerenDruck = Druck.FromBar(1.0);

            return ((this.VorDruck!.Value + atmosphaerenDruck) * mndNennVolumen.InLtr / (mndNennVolumen - this.Wasservorlage!.Value).InLtr) - atmosphaerenDruck;
        }

        /// <summary>
        /// Max. Füllvordruck vor Anlagebefüllung
        /// </summary>
        public Druck? MaximalFüllDruck
        {
            get
            {
                var produkt = this.Produkt;
                if (produkt == null)
                {
                    return null;
                }

                return this.GetMaximalFüllDruck(produkt);
            }
        }

        /// <summary>
        /// The formula is (pe / (1 + pe · AusdehnungsVolumen / ((VorDruck + 1 bar) · nominal
        /// volume))) − 1 bar, where pe = EndDruck + 1 bar. For example, EndDruck 2.5 bar, VorDruck
        /// 1.5 bar, a 4 L expansion volume and a 50 L vessel give 3.5 / (1 + 14/125) − 1 ≈ 2.15
        /// bar. Only Wasservorlage is checked for null. VorDruck, EndDruck and AusdehnungsVolumen
        /// must be set.
        /// </summary>
        public Druck? GetMaximalFüllDruck(IMembranAusdehnungsGefäß membranAusdehnungsGefäß)
        {
            if (!this.Wasservorlage.HasValue)
            {
                return null;
            }

            var nennVolumen = membranAusdehnungsGefäß.NennInhalt;
            var atmosphaerenDruck = Druck.FromBar(1.0);
            var minimalerNennFülldruck = this.VorDruck!.Value + atmosphaerenDruck;
            var minimalerEndDruck = this.EndDruck!.Value + atmosphaerenDruck;

            return (minimalerEndDruck / (1.0 + (minimalerEndDruck * this.AusdehnungsVolumen!.Value.InLtr / (minimalerNennFülldruck * nennVolumen.InLtr)))) - atmosphaerenDruck;
        }

        public Druck? EndDruck { get; set; }

        public Volumen? Wasservorlage { get; set; }

        /// <summary>
        /// Installiertes Nennvolumen
        /// </summary>
        public Volumen? MindestNennVolumen { get; set; }

        /// <summary>
        /// This is null when no product is selected. Otherwise it requires the product to implement
        /// IArmaturMitNennweite for the cast.
        /// </summary>
        public override int? ProduktNennweite =>
            ((IArmaturMitNennweite)this.Produkt)?.Nennweite;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            // When the product is null, the connection's geometry is cleared to null.
            this.Anschluss1.GeometrieDaten = ((IEndständigesHeizungsBauteil)this.Produkt)?.AnschlussDaten;
        }
    }
}
