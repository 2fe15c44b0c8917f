/*
 * Pairs a name and an array of analysis result items with an Update flag that, unlike the other
 * two values, can be changed after construction.
 */
using System;

using Talrovel.Common.Services.Contracts.Analyse;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse
{
    public class AnalyticalResult
    {
        public AnalyticalResult(string name, AnalyseErgebnisItem[] items, Boolean update)
        {
            Name = name;
            Items = items;
            Update = update;
        }

        public string Name { get; }
        public AnalyseErgebnisItem[] Items { get; }
        public Boolean Update { get; set; }
    }
}
