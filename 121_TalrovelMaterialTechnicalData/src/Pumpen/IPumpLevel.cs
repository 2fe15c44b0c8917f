/*
 * Declares one pump stage with an ID and curve points: its flow range, head and power draw for a
 * flow, flow for a head, and a typed pressure loss.
 */
namespace Talrovel.Material.TechnicalData.Pumpen
{
    using System.Collections.Generic;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public interface IPumpLevel
    {
        List<IPumpCurveItem> DataPoints { get; }

        string ID { get; }

        double MaxVolumenstrom { get;  }

        double MinVolumenstrom { get; }

        double GetFörderhöhe(double volumenstrom);

        double GetLeistungsAufnahme(double volumenstrom);

        double GetVolumenstrom(double förderhöhe);

        DruckVerlust GetDruckVerlust(Volumenstrom volumenstrom);
    }
}
