/*
 * Adapts a valve product record whose characteristic data sit in type C sub-records. The
 * constructor collects those sub-records, and both the pressure loss at a design flow and the
 * characteristic curve are computed from them by
 * DruckverlustBerechnungFürRückflussVerhindererNachVdi. The Kvs value reaches that calculation
 * only through a callback. The curve's largest flow is reported to the base class as the upper
 * limit.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using System.Collections.Generic;
using Talrovel.Common.Physics.Kennlinien;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class RückflussVerhindererAdapter : ArmaturAdapter, IVentilMitKennlinie
    {
        private DatenReihe<Volumenstrom, DruckVerlust> _kennlinie;

        public RückflussVerhindererAdapter(
            DatanormLink datanormLink,
            VentilGrunddaten bauteildaten,
            Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
            : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            // OfType is a deferred LINQ query, so SubRecords is filtered again each time TypDatenC
            // is enumerated.
            TypDatenC = bauteildaten.SubRecords.OfType<TypspezifischeDatenC>();
        }

        public IEnumerable<TypspezifischeDatenC> TypDatenC { get; set; }

        public override DruckVerlust BerechneDruckverlust(
            Volumenstrom auslegungsVolumenstrom,
            double? regelDifferenz = null)
        {
            return
                DruckverlustBerechnungFürRückflussVerhindererNachVdi.BerechneDruckverlust(
                    TypDatenC,
                    auslegungsVolumenstrom,
                    () =>
                {
                    if (!KvsWert.HasValue)
                    {
                        throw new VolumenstromOutOfRangeException($"Der Druckverlust des Produkts '{Beschreibung}' kann nicht berechnet werden, da der Kvs-Wert in den Produktdaten fehlt.");
                    }

                    return KvsWert.Value;
                });
        }

        public DatenReihe<Volumenstrom, DruckVerlust> Kennlinie
            =>
                _kennlinie ??= DruckverlustBerechnungFürRückflussVerhindererNachVdi.CreateKennlinie(TypDatenC);

        /// <summary>
        /// Returns the largest flow on the cached curve; reading it builds the curve if needed.
        /// </summary>
        protected override Volumenstrom? GetMaximalenKennlinienVolumenstrom()
        {
            return Kennlinie.XMax;
        }
    }
}
