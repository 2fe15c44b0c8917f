/*
 * Holds the items of one analysis run; the constructor starts with an empty array, so Items is not
 * null by default.
 */
using Talrovel.Common.Services.Contracts.Analyse;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse
{
    public class RohrnetzAnalyseResult
    {
        public RohrnetzAnalyseResult()
        {
            Items = new AnalyseErgebnisItem[0];
        }

        public AnalyseErgebnisItem[] Items { get; set; }
    }
}
