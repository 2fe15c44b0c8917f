/*
 * Holds several flow paths as a list, plus a separate list of regulating valves that starts empty
 * and can be filled directly.
 */
#region Using Directivs

using System.Collections.Generic;

#endregion

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich
{
    public class FließwegeMitZusatzInfo : List<FließwegMitZusatzInfo>
    {
        public FließwegeMitZusatzInfo()
        {
            Regulierventile = new List<RegulierventilMitZusatzInfo>();
        }

        public List<RegulierventilMitZusatzInfo> Regulierventile { get; set; }
    }
}
