/*
 * A settable record for a usage type: its name, its share as a ratio, and its volume flow.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;


namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows
{
    public class NutzungsartAnteil
    {
        public string Name { get; set; }

        public Verhältnis Anteil { get; set; }
        
        public Volumenstrom Volumenstrom { get; set; }
    }
}
