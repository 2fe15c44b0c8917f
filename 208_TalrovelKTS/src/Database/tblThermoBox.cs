/*
 * Catalogue row for a thermo box: maker, article data, cascade count, pump type, primary and
 * secondary Kv values, nominal width, price, piping, plate count, figure number and minimum floor
 * area.
 */
namespace Talrovel.KTS.Database
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    
    public class tblThermoBox
    {
        public long ThermoboxId { get; set; }
        public string Hersteller { get; set; }
        public string Bezeichnung { get; set; }
        public string ArtikelNr { get; set; }
        public string Ausfuehrung { get; set; }
        public int AnzahlInKaskade { get; set; }
        /// <summary>
        /// Holds the same kind of key as tblThermoBoxPumpe.PumpentypId, the pump reached through
        /// the navigation below.
        /// </summary>
        public string PumpentypId { get; set; }
        public double KV_WertPrimaer { get; set; }
        public double KV_WertSekundaer { get; set; }
        public int Nennweite { get; set; }
        public double Preis { get; set; }
        public string VerrohrungsId { get; set; }
        public int Plattenanzahl { get; set; }
        public string FigurNr { get; set; }
        public int MinAufstellFlaechenBreite { get; set; }
        public int MinAufstellFlaechenTiefe { get; set; }
    
        public virtual tblVerrohrung tblVerrohrung { get; set; }
        public virtual tblThermoBoxPumpe tblThermoBoxPumpe { get; set; }
    }
}
