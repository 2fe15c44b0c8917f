/*
 * Condenses one network endpoint, optionally paired with one A-valve section, into the sort keys
 * that the flushing strategy ranks by. The constructor selects the flowpaths whose endpoint
 * component is this endpoint, and with a valve section also those whose A-valve section matches.
 * It sums their section lengths and scans their components for meter and flow-divider symbols. It
 * also writes itself into each matched FließwegInfo.EndPointInfo, and the strategy later follows
 * that link to set IsLwüSpülend.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Network;
using EndPointMedium = Talrovel.Lorrivan.Simulation.Contract.Network.EndPointMedium;
using Medium = Talrovel.Lorrivan.Simulation.Contract.Network.Medium;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies.Spültechnik
{
	internal class EndPointInfo
    {
        private const string WasserZählerStreckeKey = "WASSERZAEHLERSTRECKE";
        private const string ZählerKey1 = "ZAEHLER";
        private const string ZählerKey2 = "HAUSANSCHLUSS";
        private const string StrömungsgteilerKey = "STROEMUNGSTEILER";

        public EndPointInfo(NetworkEndpoint endpoint, List<FließwegInfo> fließwegInfos, Dictionary<string, INetworkSection> networkSectionDict, NetworkSection openAvalveSection = null)
        {
            IsLwüSpülend = false;

            Endpoint = endpoint;
            if (openAvalveSection != null)
            {
                OpenAvalveSection = openAvalveSection;
                IsCoolFlowSection = openAvalveSection.Medium == Medium.PWC_C;
            }
            
            // A missing or non-positive DmbVolumeFlow falls back to the endpoint's
            // EntnahmeVolumenstrom; for example, null becomes Zero, fails the > Zero test, and so
            // the endpoint value is used.
            var dmbVolumeFlow = endpoint.DmbVolumeFlow ?? Volumenstrom.Zero;
            if(dmbVolumeFlow > Volumenstrom.Zero)
                EntnahmeVolumenstrom = dmbVolumeFlow;
            else 
                EntnahmeVolumenstrom = endpoint.EntnahmeVolumenstrom;

            // The index is sorted ascending, so PWC endpoints flush before PWH, then PHC_PWH, then
            // any other medium.
            switch (Endpoint.EndPointMedium)
            {
                case EndPointMedium.PWC:
                    OrderIndex = 0;
                    break;
                case EndPointMedium.PWH:
                    OrderIndex = 1;
                    break;
                case EndPointMedium.PHC_PWH:
                    OrderIndex = 2;
                    break;
                default:
                    OrderIndex = 3;
                    break;
            }

            var filteredFließwegInfos = openAvalveSection == null ?
                fließwegInfos.Where(f => f.EndPointComponent.Id == endpoint.Id.Value) :
                fließwegInfos.Where(f => f.EndPointComponent.Id == endpoint.Id.Value && f.OpenAvalveSection.Id == openAvalveSection.Id);
            // calc stays true until the open A-valve section has been added, so SortLength is the
            // length up to and including that section; for example, sections of 2 m, 3 m, valve 4
            // m and 5 m give 9. calc is never reset between flowpaths, and without a valve section
            // every known section of every matched flowpath counts.
            SortLength = 0;
            var calc = true;
            var hasStrömungsteiler = false;
            ComponentInfo anStockwerksRingleitung = null;
            foreach (var fließwegInfo in filteredFließwegInfos)
            {
                foreach (var sectionId in fließwegInfo.Fließweg.SectionIds)
                {
                    if (networkSectionDict.TryGetValue(sectionId, out var section) )
                    {
                        if(calc)
                            SortLength += section.Length.InMeter;
                        if (openAvalveSection != null && sectionId == openAvalveSection.Id.Value)
                            calc = false;
                    }
                }
                fließwegInfo.EndPointInfo = this;
                // Counted per flowpath: one WASSERZAEHLERSTRECKE sets HasWohnungszähler at once,
                // while ZAEHLER or HAUSANSCHLUSS need a second meter on the same flowpath; for
                // example, ZAEHLER plus HAUSANSCHLUSS gives 2 and sets it.
                var wasserZählerStrecke = 0;
                foreach (var fließwegComponentInfo in fließwegInfo.ComponentInfoDict.Values)
                {
                    if (fließwegComponentInfo.SymbolId == StrömungsgteilerKey)
                    {
                        hasStrömungsteiler = true;
                    }
                    else if (fließwegComponentInfo.SymbolId == WasserZählerStreckeKey)
                    {
                        HasWohnungszähler = true;
                        wasserZählerStrecke++;
                    }
                    else if (fließwegComponentInfo.SymbolId == ZählerKey1 || fließwegComponentInfo.SymbolId == ZählerKey2)
                    {
                        wasserZählerStrecke++;
                        if (wasserZählerStrecke > 1)
                        {
                            HasWohnungszähler = true;
                        }
                    }
                   
                    // Keeps the endpoint's own ComponentInfo; with several matched flowpaths, the
                    // last one scanned wins.
                    if(fließwegComponentInfo.Component.Id == Endpoint.Id.Value)
                        anStockwerksRingleitung = fließwegComponentInfo;
                }
                
            }

            // The two flags exclude each other, and both stay false unless some matched flowpath
            // holds a flow divider and the endpoint's component was found; AnRingleitung selects
            // Abgang.
            if (hasStrömungsteiler && anStockwerksRingleitung != null)
            {
                if (anStockwerksRingleitung.AnRingleitung)
                {
                    StrömungsteilerAbgang = true;
                }
                else
                {
                    StrömungsteilerDurchgang = true;
                }
            }
        }

        public NetworkSection OpenAvalveSection { get; }
        
        public NetworkEndpoint Endpoint { get; }
        
        public bool HasWohnungszähler { get; }

        public bool StrömungsteilerAbgang { get; }
        public bool IsCoolFlowSection { get; }
        public bool StrömungsteilerDurchgang { get; }

        public Volumenstrom EntnahmeVolumenstrom { get; }

        public double SortLength { get; }

        public int OrderIndex { get; }
        
        /// <summary>
        /// The only writable property; the strategy sets it after construction.
        /// </summary>
        public bool IsLwüSpülend { get; set; }
    }
}
