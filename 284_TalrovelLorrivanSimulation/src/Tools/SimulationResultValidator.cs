/*
 * Filters section results after a flushing simulation for those included in flushing but not fully
 * flushed, and for those that additionally lack turbulent flow; circulation pipes count only when
 * flushCirculationPipes is set.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Result;
using System.Linq;

namespace Talrovel.Lorrivan.Simulation.Tools
{
    public class SimulationResultValidator
    {
        public static bool IsNotFullyFlushed(ISectionResult sr, bool flushCirculationPipes) {
            if (flushCirculationPipes) {
                return !sr.FullyFlushed && sr.IncludedInTheFlushingProcess;
            }
            else {
                return !sr.FullyFlushed && !sr.IsCirculating && sr.IncludedInTheFlushingProcess;
            }
        }

        public static bool IsINotTurbulent(ISectionResult sr, bool flushCirculationPipes)
        {
            // Because | binds tighter than &&, the last term reads (!IsCirculating |
            // flushCirculationPipes), so circulating sections are excluded unless the flag is set,
            // as in IsNotFullyFlushed.
            return sr.IncludedInTheFlushingProcess 
                && !sr.FullyFlushed && !sr.Turbulent && !sr.IsCirculating 
                | flushCirculationPipes ;
        }
        
        public IEnumerable<ISectionResult> GetInvalidAllSectionsFlushedSectionResults(
            IEnumerable<ISectionResult> sectionResults, bool flushCirculationPipes)
        {
            return sectionResults.Where(sr => IsNotFullyFlushed(sr, flushCirculationPipes));
        }

        public IEnumerable<ISectionResult> GetInvalidTurbulenceSectionResults(IEnumerable<ISectionResult> sectionResults, bool flushCirculationPipes)
        {
            return sectionResults.Where(sr => IsINotTurbulent(sr, flushCirculationPipes));
        }
    }
}
