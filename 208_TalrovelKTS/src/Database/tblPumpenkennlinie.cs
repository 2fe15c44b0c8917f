/*
 * Row holding one pump curve point, a delivery rate and a pressure difference, for the pump type
 * named by PumpentypId and reached through tblThermoBoxPumpe.
 */
namespace Talrovel.KTS.Database
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    
    public class tblPumpenkennlinie
    {
        public long Id { get; set; }
        public string PumpentypId { get; set; }
        public double Foerderleistung { get; set; }
        public double Druckdifferenz { get; set; }
    
        public virtual tblThermoBoxPumpe tblThermoBoxPumpe { get; set; }
    }
}
