using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    /// <summary>
    /// Strategy for cold-water pipes on layer DEND_TW with a shaft connection and a Lorrivan line
    /// system; geometry comes from SchachtLorrivanStrategy, and this class supplies only offsets and the
    /// valve choice.
    /// </summary>
    public class PwcSchachtLorrivanStrategy : SchachtLorrivanStrategy
    {
	    public override string PipeLayer => "DEND_TW";

		protected override double ShaftDistanceRight => 0.6;

		protected override double ShaftDistanceLeft => 0.3;
		protected override double StandardAusfädelungsYPosition => 1.6;

		protected override double AlternativAusfädelungsYPosition => 2.1;

		protected override double? AlternativShaftDistanceRight => 0.75;

		protected override double? AlternativShaftDistanceLeft => 0.45;
		/// <summary>
		/// All four checks must hold: shaft connection, current layer DEND_TW, DEND_TW among the
		/// relevant layers, and Lorrivan set for the cold-water line system.
		/// </summary>
		public override bool IsMatchingStrategy(string currentLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.Schacht)
                return false;
            if (currentLayer != PipeLayer)
                return false;
            if (!relevanteLayer.Contains(PipeLayer))
                return false;
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.Lorrivan;
        }

        protected override Absperrung GetAbsperrung(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung;

        /// <summary>
        /// A Lorrivan cold-water run never gets a meter, whatever the configuration says.
        /// </summary>
        protected override bool HasZähler(RbzConfig rbzConfig) => false;
    }
}
