/*
 * Defines a flow-rate regulator whose flow curve, effective-pressure curve, pressure loss, minimum
 * flow and maximum differential pressure are all queried for a given control deviation. Every
 * query takes an optional regelDifferenz, and null leaves the choice to the implementation.
 * TyrGetRegelDifferenzen returns a sequence of doubles of the same kind as that parameter.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
    /// <summary>
    ///  Volumenstrom-Regler 10 – 25150 l/h
    /// </summary>
    public interface IVolumenstromReglerBase : IHeizungsArmatur, IBerechneDruckverlustAble, IBauteilMitZweiAnschlüssen
    {
        /// <summary>
        /// Berechnet die Volumenstromkennlinie abhängig von der Regeldifferenz
        /// </summary>
        /// <param name="regelDifferenz"></param>
        /// <returns></returns>
        IKennlinieFürEinstellbaresVentil<Volumenstrom> GetVolumenstromKennlinie(double? regelDifferenz = null);
        /// <summary>
        /// Returns the effective-pressure curve for the given control deviation, in the same way as
        /// GetVolumenstromKennlinie.
        /// </summary>
        IKennlinieFürEinstellbaresVentil<DruckVerlust> GetWirkdruckKennlinie(double? regelDifferenz = null);

        DruckVerlust GetWirkDruckVerlust(Volumenstrom volumenstrom, double? regelDifferenz = null);
        Volumenstrom GetMinimalerVolumenstrom(double? regelDifferenz = null);
        DruckVerlust GetMaximalerDifferenzDruckÜberVentil(double? regelDifferenz = null);
        IEnumerable<double> TyrGetRegelDifferenzen();
    }

    /// <summary>
    /// Shared constant values for the optional regelDifferenz arguments; they are plain doubles, 2
    /// and 1.
    /// </summary>
    public static class RegelArmaturDefaults
    {
        public const double RegelDifferenz2K = 2;
        public const double RegelDifferenz1K = 1;
    }

}
