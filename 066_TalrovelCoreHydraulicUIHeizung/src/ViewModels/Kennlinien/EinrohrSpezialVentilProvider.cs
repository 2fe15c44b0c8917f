/*
 * Wraps an existing single-pipe special valve and passes every member through to it unchanged,
 * except the pressure-loss calculation, which uses a Kv value fixed at construction. Code that
 * expects an IEinrohrSpezialVentil can be handed this wrapper to get a valve that behaves as if
 * set to that Kv. Both constructor arguments are stored once and read on every call, and the
 * wrapper holds no other state.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien
{
    /// <summary>
    /// Damit kann eine Heizungsarmatur verwendet werden, die den Druckverlust auf Grund eines Kv Wertes berechnet. 
    /// </summary>
    internal class EinrohrSpezialVentilProvider : IEinrohrSpezialVentil
    {
        private readonly IEinrohrSpezialVentil _einrohrSpezialVentil;

        /// <summary>
        /// Only BerechneDruckverlust reads this value, while KvsWert, both Kv curves and the
        /// maximum flow still come from the wrapped valve, so those members do not reflect it.
        /// </summary>
        private readonly KvWert _kvWert;

        /// <summary>
        /// Neither argument is checked for null, so a null valve shows up only as a
        /// NullReferenceException when a delegated member is first read.
        /// </summary>
        public EinrohrSpezialVentilProvider(IEinrohrSpezialVentil einrohrSpezialVentil, KvWert kvWert)
        {
            _einrohrSpezialVentil = einrohrSpezialVentil;

            _kvWert = kvWert;
        }

        public string Produktname => _einrohrSpezialVentil.Produktname;
        public string Beschreibung => _einrohrSpezialVentil.Beschreibung;
        public DatanormLink DatanormLink => _einrohrSpezialVentil.DatanormLink;
        public ProductCategory ProductCategory => _einrohrSpezialVentil.ProductCategory;
        public Druck? TryGetMaximalerBetriebsDruck(Medium medium) => _einrohrSpezialVentil.TryGetMaximalerBetriebsDruck(medium);
        public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium) => _einrohrSpezialVentil.TryGetMaximaleBetriebsTemperatur(medium);
        public int Nennweite => _einrohrSpezialVentil.Nennweite;

        /// <summary>
        /// The result depends only on the stored Kv and the design flow, and regelDifferenz is
        /// accepted for the interface but not passed on, so every control deviation gives the same
        /// pressure loss.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null) =>
            HydraulicCalculator.BerechneDruckverlust(_kvWert, auslegungsVolumenstrom);

        /// <summary>
        /// Unlike the pressure loss, the maximum flow comes from the wrapped valve and does receive
        /// regelDifferenz.
        /// </summary>
        public Volumenstrom GetMaximalerVolumenstrom(double? regelDifferenz = null) => _einrohrSpezialVentil.GetMaximalerVolumenstrom(regelDifferenz);

        public bool IsMediumAllowed(Medium medium) => _einrohrSpezialVentil.IsMediumAllowed(medium);
        public KvWert? KvsWert => _einrohrSpezialVentil.KvsWert;
        public DruckVerlust? MaximalerDifferenzDruck => _einrohrSpezialVentil.MaximalerDifferenzDruck;
        public DruckVerlust? MaximalerDifferenzDruckGeräuschgrenze => _einrohrSpezialVentil.MaximalerDifferenzDruckGeräuschgrenze;
        public string ArmaturenArt => _einrohrSpezialVentil.ArmaturenArt;
        public string GehäuseBauform => _einrohrSpezialVentil.GehäuseBauform;
        public string GehäuseWerkstoff => _einrohrSpezialVentil.GehäuseWerkstoff;
        public HeatingValveAssemblyType HeatingValveAssemblyType => _einrohrSpezialVentil.HeatingValveAssemblyType;
        public Masse? Masse => _einrohrSpezialVentil.Masse;
        public EinbauSituation[] EinbauSituationen => _einrohrSpezialVentil.EinbauSituationen;
        public IEnumerable<IGeometrieAnschlussDaten> Anschlüsse => _einrohrSpezialVentil.Anschlüsse;

        /// <summary>
        /// Both curves are returned unchanged, so a curve lookup can yield a Kv that differs from
        /// the stored one.
        /// </summary>
        public IKennlinieFürEinstellbaresVentil<KvWert> KvBKennlinie => _einrohrSpezialVentil.KvBKennlinie;

        public IKennlinieFürEinstellbaresVentil<KvWert> KvHKennlinie => _einrohrSpezialVentil.KvHKennlinie;
    }
}
