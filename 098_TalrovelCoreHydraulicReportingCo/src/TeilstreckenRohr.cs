/*
 * Plain data holder for a Teilstrecke's pipe, with typed Medium, Temperatur and Dämmung values
 * next to the Rohrbezeichnung, Teilstreckentyp and DaemmText strings.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class TeilstreckenRohr
    {

        public Medium Medium { get; set; }
        public String Rohrbezeichnung { get; set; }
        public String Teilstreckentyp { get; set; }
        public Temperatur Temperatur { get; set; }
        public Dämmung Dämmung { get; set; }
        public String DaemmText { get; set; }
    }
}
