/*
 * Holds the data gathered for one Flowpath: its end-point component and EndPointInfo, two
 * ComponentInfo entries, a list of shared section names and a NetworkSection, plus a string-keyed
 * ComponentInfo dictionary.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Network;
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies.Spültechnik
{
    internal class FließwegInfo
    {
        public FließwegInfo()
        {
            // The dictionary is created here and has no setter, so callers fill this one instance;
            // SharedSections gets no default and is null until assigned.
            ComponentInfoDict = new Dictionary<string, ComponentInfo>();
        }

        public Flowpath Fließweg { get; set; }
        public Component EndPointComponent { get; set; }
        public EndPointInfo EndPointInfo { get; set; }
        public ComponentInfo LwüComponentInfo { get; set; }
        public ComponentInfo SpülgruppeCComponentInfo { get; set; }
        public List<string> SharedSections { get; set; }
        public NetworkSection OpenAvalveSection { get; set; }

        public Dictionary<string, ComponentInfo> ComponentInfoDict { get; }
    }
}
