/*
 * Tests whether a valve accepts a control deviation by requesting its Kv characteristic for it,
 * and treats an InvalidOperationException as not supported.
 */
using System;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class AufKvWertEinstellbaresVentilExtensions
    {
        public static bool SupportsRegelDifferenz(this IAufKvWertEinstellbaresVentil ventil, double? regelDifferenz)
        {
            try
            {
                // Only whether this call throws matters; other exception types are not caught and
                // reach the caller.
                ventil.GetKvWertKennlinie(regelDifferenz);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            return true;
        }
    }
}
