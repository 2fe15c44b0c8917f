/*
 * Row for one nominal width of a pipe type, with outer diameter and wall thickness in millimetres,
 * a zeta value and a derived inner diameter.
 */
namespace Talrovel.KTS.Database
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    
    public class tblNennweite
    {
        public string RohrartId { get; set; }
        public int Bezeichnung { get; set; }
        public double Aussendurchmesser_In_MM { get; set; }
        public double Wandstaerke_In_MM { get; set; }
        public double ZetaWinkel_90 { get; set; }
        public string Bemerkung { get; set; }
    
        public virtual tblRohrart tblRohrart { get; set; }
    
        public Durchmesser InnenDurchmesser 
        { 
            get 
            { 
                // Inner diameter is the outer diameter minus both walls: 28 mm outer with a 1.5 mm
                // wall gives 25 mm.
                return Durchmesser.FromMilliMeter(this.Aussendurchmesser_In_MM - 2 * this.Wandstaerke_In_MM);
            } 
        }
    }
}
