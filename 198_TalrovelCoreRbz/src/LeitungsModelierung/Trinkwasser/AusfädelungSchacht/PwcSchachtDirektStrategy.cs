/*
 * Sets the fixed layout values and the activation test of SchachtDirektStrategy for the
 * drinking-water pipe on layer DEND_TW in a shaft connection. It matches only the direct
 * line-system variants, and it reads the shutoff type and the meter flag from the PWC fitting
 * configuration.
 */
using System.Linq;
using Talrovel.Core.Rbz.Configuration;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht;

public class PwcSchachtDirektStrategy : SchachtDirektStrategy
{
    protected override double StandardAusfädelungsYPosition => 1.7;
    protected override double AlternativAusfädelungsYPosition => 2.2;
    protected override double ShaftDistanceRight => 0.6;
    protected override double ShaftDistanceLeft => 0.45;

    public override string PipeLayer => "DEND_TW";

    /// <summary>
    /// Returns true only when all four checks pass, in this order: the supply connection is
    /// Schacht, the current layer is DEND_TW, DEND_TW is among the relevant layers, and the PWC
    /// line system is Direkt or DirektHygOptimiert. The first failing check returns false.
    /// </summary>
    public override bool IsMatchingStrategy(string currentLayer, System.Collections.Generic.IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
    {
        if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.Schacht)
            return false;

        if (currentLayer != PipeLayer)
            return false;

        if (!relevanteLayer.Contains(PipeLayer))
            return false;

        var armaturKonfigPwc = rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc;

        return armaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.Direkt ||
               armaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.DirektHygOptimiert;
    }

    /// <summary>
    /// The shutoff type comes from the same ArmaturKonfigPwc section that IsMatchingStrategy reads
    /// for the line system, and so does the meter flag below.
    /// </summary>
    protected override Absperrung GetAbsperrung(RbzConfig rbzConfig)
    {
       return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Absperrung;
    }

    protected override bool HasZähler(RbzConfig rbzConfig)
    {
        return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.Zähler;
    }
}
