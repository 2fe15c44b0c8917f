/*
 * Catalogue row for one thermo tank: article and maker, pressure stage, dimensions, volumes,
 * price, weight, heights, connection sizes and insulation, plus its accessory set and the cascades
 * it appears in.
 */
namespace Talrovel.KTS.Database
{
    using System.Collections.Generic;
    
    public class tblThermoTank
    {
        public tblThermoTank()
        {
            // Starts empty, so cascades can be added to a new tank without a null check.
            this.tblThermoTankKaskade = new HashSet<tblThermoTankKaskade>();
        }
    
        /// <summary>
        /// ThermoTankMaterialResolver looks tanks up with Find by this article number.
        /// </summary>
        public string ArtikelNr { get; set; }
        public string Hersteller { get; set; }
        public string Bezeichnung { get; set; }
        public int Druckstufe { get; set; }
        /// <summary>
        /// Key of the accessory set. The resolver reads its articles through the tblZubehoerSet
        /// navigation, which must be loaded or lazily loadable.
        /// </summary>
        public string ZubehoerSetId { get; set; }
        public string FigurNr { get; set; }
        public double TankVolumen { get; set; }
        public double TankBodenVolumen { get; set; }
        public double Durchmesser { get; set; }
        public double Wandstärke { get; set; }
        public double ZylinderHöhe { get; set; }
        public double EinzelPreis { get; set; }
        public double Kippmass { get; set; }
        public double Gewicht { get; set; }
        public double Bauhoehe_H1 { get; set; }
        public double Bauhoehe_H2 { get; set; }
        public double Bauhoehe_H3 { get; set; }
        public double Bauhoehe_H4 { get; set; }
        public double Bauhoehe_H { get; set; }
        public string Anschlussmass_A1 { get; set; }
        public string Anschlussmass_A2 { get; set; }
        public string Anschlussmass_A3 { get; set; }
        public double Isolierung { get; set; }
        public double AbstandUntersterAnschlussZuUntererSchweissnaht { get; set; }
    
        public virtual tblZubehoerSet tblZubehoerSet { get; set; }
        public virtual ICollection<tblThermoTankKaskade> tblThermoTankKaskade { get; set; }
    }
}
