/*
 * Pump type row with its curve points and the thermo boxes that use it.
 */
namespace Talrovel.KTS.Database
{
    using System.Collections.Generic;
    
    public class tblThermoBoxPumpe
    {
        /// <summary>
        /// Both collections start empty, so a new pump can take curve points and boxes without a
        /// null check.
        /// </summary>
        public tblThermoBoxPumpe()
        {
            this.tblPumpenkennlinie = new HashSet<tblPumpenkennlinie>();
            this.tblThermoBox = new HashSet<tblThermoBox>();
        }
        
        public string PumpentypId { get; set; }
        public string Bezeichnung { get; set; }
    
        public virtual ICollection<tblPumpenkennlinie> tblPumpenkennlinie { get; set; }
        public virtual ICollection<tblThermoBox> tblThermoBox { get; set; }
    }
}
