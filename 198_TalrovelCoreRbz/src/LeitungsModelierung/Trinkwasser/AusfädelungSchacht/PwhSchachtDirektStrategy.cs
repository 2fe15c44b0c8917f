/*
 * Hot-water strategy on layer DEND_TWW for a shaft connection with the Direkt line system. The
 * path geometry comes from SchachtDirektStrategy. This class supplies the Y positions, the shaft
 * offsets and the hot-water armature settings for shutoff and meter.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    public class PwhSchachtDirektStrategy : SchachtDirektStrategy
    {
	    public override string PipeLayer => "DEND_TWW";

		protected override double StandardAusfädelungsYPosition => 1.85;

		protected override double AlternativAusfädelungsYPosition => 2.35;

		protected override double ShaftDistanceRight => 0.45;

		protected override double ShaftDistanceLeft => 0.6;
		/// <summary>
		/// Matches only when four checks hold: the connection is a shaft, DEND_TWW is the current
		/// layer, DEND_TWW is among the relevant layers and Direkt is set for hot water. The first
		/// check that fails returns false.
		/// </summary>
		public override bool IsMatchingStrategy(string currentLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.Schacht)
                return false;
            if (currentLayer != PipeLayer)
                return false;
            if (!relevanteLayer.Contains(PipeLayer))
                return false;
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Direkt;
        }

        protected override Absperrung GetAbsperrung(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung;

        protected override bool HasZähler(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Zähler;
    }
}
