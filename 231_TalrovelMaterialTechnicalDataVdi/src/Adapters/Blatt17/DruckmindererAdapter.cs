/*
 * Presents a pressure reducer from a sheet 17 catalogue record through IDruckminderer, using the
 * type E sub-records of the base component data. The minimum flow is read once in the constructor.
 * The outlet pressure curve is built from all type E records on first access and then kept. The
 * mass flow is worked out again on every access from the stored mass or volume flow.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class DruckmindererAdapter : ArmaturAdapter, IDruckminderer
    {
        /// <summary>
        /// Null until AusgangsseitigerDruck is first read; the curve built at that point is reused
        /// for the life of the instance.
        /// </summary>
        private IKennlinieFürEinstellbaresVentil<Druck> _ausgangsseitigerDruck;

        public DruckmindererAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten,
            Blatt17ErweiterungsDaten blatt17ErweiterungsDaten) : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            var typspezifischeDatenEs = Bauteildaten.SubRecords.OfType<TypspezifischeDatenE>();
            // Only the first type E record that carries a minimum flow counts. Its value is in
            // litres per hour, so 120 becomes Volumenstrom.FromLtrProH(120); if no record has one,
            // the property stays null.
            var minDurchflussLtrProH = typspezifischeDatenEs.FirstOrDefault(td => td.MinimalerDurchfluss.HasValue)?
                .MinimalerDurchfluss;
            MinimalerDurchfluss = minDurchflussLtrProH.HasValue
                ? Volumenstrom.FromLtrProH(minDurchflussLtrProH.Value)
                : (Volumenstrom?) null;
        }

        public IKennlinieFürEinstellbaresVentil<Druck> AusgangsseitigerDruck
        {
            get
            {
                if (_ausgangsseitigerDruck == null)
                {
                    CreateKennlinien();
                }
                return _ausgangsseitigerDruck;
            }
        }

        private void CreateKennlinien()
        {
            // Each type E record becomes one curve point, in sub-record order. Values go into
            // Druck with FromBar and back out with InBar, so point values are treated as bar.
            _ausgangsseitigerDruck = new KennlinieFürEinstellbareVentile<Druck>(
                                            GetDruckVerlustKennlinienPunkte(),
                                            Druck.FromBar,
                                            value => value.InBar,
                                            false);
        }

        private KennlinienPunkt[] GetDruckVerlustKennlinienPunkte()
        {
            var typspezifischeDatenEs = Bauteildaten.SubRecords
                .OfType<TypspezifischeDatenE>().ToArray();

            var kennlinienPunkte = typspezifischeDatenEs
                .Select(td => new TypSpezifischeDatenEAufKennlinienPunktAdapter(td)).Cast<KennlinienPunkt>().ToArray();
            return kennlinienPunkte;
        }

        public Massenstrom Massenstrom
        {
            get
            {
                // Order of preference: the stored mass flow in kg/h, then the maximum volume flow
                // in m³/h converted for water at 10 °C. When neither is stored,
                // MissingDataException names this property.
                if (!Bauteildaten.Massendurchfluss.HasValue)
                {
                    if (Bauteildaten.MaximalerVolumendurchfluss.HasValue)
                    {
                        var massenstrom = FluidEnergieExtensions.ConvertVolumenstromToMassenstrom(Wasser.Fluid,
                            Volumenstrom.FromM3ProH(Bauteildaten.MaximalerVolumendurchfluss.Value),
                            Temperatur.FromGradC(10));
                        return massenstrom;
                    }
                    throw new MissingDataException(Beschreibung, nameof(Massenstrom));
                }

                return Massenstrom.FromKgProH(Bauteildaten.Massendurchfluss.Value);
            }
        }

        public Volumenstrom? MinimalerDurchfluss { get; }
    }
}
