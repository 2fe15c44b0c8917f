/*
 * The section cache of the pipe data: the sections (Teilstrecken) of the calculated network with
 * their type, technical data and symbols, read once from the calculation host and dropped again
 * (DestroyTeilstreckenInfos) when the network is evaluated or calculated anew or the label options
 * change. Whether a section labels its devices (ApparateBeschriften) comes from the label type its
 * pipe type has in the label configuration ("AppLabel"). Flow paths, sections of a flow path and
 * symbols of a section count from 1. Written from its caller (DPNIPipeData).
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Talrovel.Interface.DPNI.DataCache
{
    public class TeilstreckenInfos
    {
        readonly DPNIPipeData pipeData;
        List<TeilstreckenInfo> teilstrecken;

        public TeilstreckenInfos(DPNIPipeData pipeData)
        {
            this.pipeData = pipeData;
        }

        public IEnumerable<TeilstreckenInfo> Teilstrecken
        {
            get { return teilstrecken ?? (teilstrecken = Read()); }
        }

        public int TeilstreckenCount
        {
            get { return Teilstrecken.Count(); }
        }

        public TeilstreckenInfo GetTeilstrecke(int nummer)
        {
            return Teilstrecken.FirstOrDefault(ts => ts.Nummer == nummer);
        }

        public SymbolInfo GetSymbol(string symbolId)
        {
            return Teilstrecken.SelectMany(ts => ts.Symbols).FirstOrDefault(sym => sym.SymbolId == symbolId);
        }

        public void DestroyTeilstreckenInfos()
        {
            teilstrecken = null;
        }

        List<TeilstreckenInfo> Read()
        {
            IDPNIBaseHost host = pipeData.DPNIBase.iBaseHost;
            var result = new List<TeilstreckenInfo>();
            for (int flowPath = 1; flowPath <= host.GetFlowPathCount(); flowPath++)
                for (int index = 1; index <= host.GetFlowPathSectionCount(flowPath); index++)
                {
                    int nummer = host.GetFlowPathSectionID(flowPath, index);
                    if (result.Any(ts => ts.Nummer == nummer))
                        continue;
                    var symbols = new List<SymbolInfo>();
                    for (int s = 1; s <= host.GetSectionSymbolCount(nummer); s++)
                    {
                        string symbolId = host.GetSectionSymbolID(nummer, s);
                        symbols.Add(new SymbolInfo(symbolId, host.GetSymbolTecData(symbolId)));
                    }
                    int type = host.GetSectionType(nummer);
                    result.Add(new TeilstreckenInfo(nummer, type, host.GetSectionTecData(nummer), AppLabel(type), symbols));
                }
            return result;
        }

        bool AppLabel(int sectionType)
        {
            DataTable pipeLabels = pipeData.LabelConfig.Tables["PipeLabels"];
            if (sectionType < 1 || sectionType > pipeLabels.Rows.Count)
                return false;
            string labelType = pipeLabels.Rows[sectionType - 1]["Type"].ToString().Replace("'", "''");
            DataRow[] types = pipeData.LabelConfig.Tables["Types"].Select(string.Format("Name='{0}'", labelType));
            return types.Length == 1 && types[0]["AppLabel"] is bool appLabel && appLabel;
        }
    }

    public class TeilstreckenInfo
    {
        public TeilstreckenInfo(int nummer, int type, string tectData, bool apparateBeschriften, IEnumerable<SymbolInfo> symbols)
        {
            Nummer = nummer;
            Type = type;
            TectData = tectData;
            ApparateBeschriften = apparateBeschriften;
            Symbols = symbols;
        }

        public int Nummer { get; }
        public int Type { get; }
        /// <summary>The section's technical data as "name=value;...".</summary>
        public string TectData { get; }
        public bool ApparateBeschriften { get; }
        public IEnumerable<SymbolInfo> Symbols { get; }
    }

    public class SymbolInfo
    {
        public SymbolInfo(string symbolId, string tecData)
        {
            SymbolId = symbolId;
            TecData = tecData;
        }

        public string SymbolId { get; }
        public string TecData { get; }
    }
}
