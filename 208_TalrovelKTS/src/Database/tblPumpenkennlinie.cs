namespace Talrovel.KTS.Database
{
    using Talrovel.DomainTypes;
    
    public class tblPumpenkennlinie
    {
        public long Id { get; set; }
        public string PumpentypId { get; set; }
        public double Foerderleistung { get; set; }
        public double Druckdifferenz { get; set; }
    
        public virtual tblThermoBoxPumpe tblThermoBoxPumpe { get; set; }
    }
}
