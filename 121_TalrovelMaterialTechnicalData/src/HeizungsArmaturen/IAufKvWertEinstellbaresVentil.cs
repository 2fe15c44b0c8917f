using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  ///  Auf KV-Wert einstellbares Ventil
  /// </summary>
  public interface IAufKvWertEinstellbaresVentil: IHeizungsArmatur, IBerechneDruckverlustAble, IEinstellungsAbhängigerDruckverlust, IBauteilMitZweiAnschlüssen, IProduktMitEinUndAusgang
    {
        /// <summary>
        ///  Gets the kv wert kennlinie.
        /// </summary>
        /// <param name="regelDifferenz">The regel difference.</param>
        /// <returns></returns>
        IKennlinieFürEinstellbaresVentil<KvWert> GetKvWertKennlinie(double? regelDifferenz = null);
        /// <summary>
        /// Gets the maximal dp.
        /// </summary>
        /// <param name="regelDifferenz">The regel difference.</param>
        /// <returns></returns>
        DruckVerlust? GetMaximalerDruckVerlust(double? regelDifferenz = null);
        /// <summary>
        /// Gets the regel differenzen.
        /// </summary>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
        IEnumerable<double> TyrGetRegelDifferenzen();
    }
}
