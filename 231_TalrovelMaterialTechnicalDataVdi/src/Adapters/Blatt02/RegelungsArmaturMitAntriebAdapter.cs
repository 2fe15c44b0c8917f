/*
 * Adapts a control valve with actuator. The constructor reads its Kvs value once from the base
 * data, and the pressure loss always comes from that fixed Kvs and the design flow through
 * HydraulicCalculator. Its connections are the two main ones plus an optional bypass at connection
 * index 2, and it accepts heating and cooling media.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt02.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    /// <summary>
    /// Regelungsarmatur mit Antrieb.
    /// </summary>
    public class RegelungsArmaturMitAntriebAdapter : HeizungsArmaturAdapterBase,
        IRegelungsArmaturMitAntrieb
    {
        /// <inheritdoc />
        public RegelungsArmaturMitAntriebAdapter(DatanormLink datanormLink, ArmaturenGrunddaten bauteildaten):
            base(datanormLink, bauteildaten)
        {
            // Bauteildaten.Kvs must hold a value, because construction dereferences it.
            KvsWert = new KvWert(Bauteildaten.Kvs!.Value);
        }

        /// <inheritdoc />
        public override KvWert? KvsWert { get; }

        /// <summary>
        /// If there is no connection 2 the field stays null, so ??= queries TryGetAnschlussDaten
        /// again on each read. When the connection exists it is looked up twice on the first read.
        /// </summary>
        IGeometrieAnschlussDaten? _bypassAnschluss;

        /// <summary>
        /// Bypass-Anschluss der Armatur.
        /// </summary>
        public IGeometrieAnschlussDaten? BypassAnschluss =>
            _bypassAnschluss ??= TryGetAnschlussDaten(2) == null ? null : new ArmaturenGeometrieAnschlussDatenAdapter(TryGetAnschlussDaten(2)!);

        /// <inheritdoc />
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // The third entry is null when the valve has no bypass.
            return new[] { Anschluss1, Anschluss2, BypassAnschluss };
        }

        /// <inheritdoc />
        public override bool IsMediumAllowed(Medium medium)
        {
            return medium.IstHeizungsMedium() || medium.IstKälteMedium();
        }

        /// <inheritdoc />
        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // regelDifferenz is ignored; the result depends only on the fixed Kvs and the flow.
            return HydraulicCalculator.BerechneDruckverlust(KvsWert!.Value, auslegungsVolumenstrom);
        }
    }
}
