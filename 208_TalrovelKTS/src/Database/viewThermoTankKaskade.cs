/*
 * Read model for a row of the tank cascade view: the cascade id, name, tank count and Kv value,
 * next to all columns of the tank used in the cascade. The cascade totals are derived by
 * multiplying per-tank values by the count.
 */
namespace Talrovel.KTS.Database
{
    /// <summary>
    /// Viewobject Tankkaskaden
    /// </summary>
    public class viewThermoTankKaskade
    {
        public long KaskadeId { get; set; }
        public string KaskadenBezeichnung { get; set; }
        /// <summary>
        /// A long here, while tblThermoBox.AnzahlInKaskade is an int; the count converts to double
        /// in the products below.
        /// </summary>
        public long AnzahlInKaskade { get; set; }
        /// <summary>
        /// Totals are computed on read, not stored: 3 tanks of 500 each give a volume of 1500, and
        /// a count of 0 gives 0.
        /// </summary>
        public double KaskadenVolumen { get { return this.AnzahlInKaskade * this.TankVolumen; } }
        /// <summary>
        /// Price and bottom volume scale the same way, from EinzelPreis and TankBodenVolumen.
        /// </summary>
        public double KaskadenPreis { get { return this.AnzahlInKaskade * this.EinzelPreis; } }
        public double KaskadenBodenVolumen { get { return this.AnzahlInKaskade * this.TankBodenVolumen; } }
        public double KV_Wert { get; set; }
        public string ArtikelNr { get; set; }
        public string Hersteller { get; set; }
        public string Bezeichnung { get; set; }
        public int Druckstufe { get; set; }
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
    }
}
