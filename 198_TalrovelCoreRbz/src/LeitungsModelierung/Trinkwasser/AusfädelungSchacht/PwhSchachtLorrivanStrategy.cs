using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    /// <summary>
    /// Strategy for hot water with a Lorrivan line system; its offsets mirror the cold-water Lorrivan values
    /// (0.3 and 0.6 against 0.6 and 0.3).
    /// </summary>
    public class PwhSchachtLorrivanStrategy : SchachtLorrivanStrategy
    {
	    public override string PipeLayer => "DEND_TWW";

		protected override double ShaftDistanceRight => 0.3;

		protected override double ShaftDistanceLeft => 0.6;
		protected override double StandardAusfädelungsYPosition => 1.85;

		protected override double AlternativAusfädelungsYPosition => 2.35;

		/// <summary>
		/// These alternative distances apply in place of the standard ones when the base class
		/// selects the alternative layout.
		/// </summary>
		protected override double? AlternativShaftDistanceRight => 0.45;

		protected override double? AlternativShaftDistanceLeft => 0.75;
		public override bool IsMatchingStrategy(string currentLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.Schacht)
                return false;
            if (currentLayer != PipeLayer)
                return false;
            if (!relevanteLayer.Contains(PipeLayer))
                return false;
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Lorrivan;
        }

        protected override Absperrung GetAbsperrung(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung;

        /// <summary>
        /// A Lorrivan hot-water run never gets a meter, which matches the cold-water Lorrivan strategy.
        /// </summary>
        protected override bool HasZähler(RbzConfig rbzConfig) => false;
    }
}
