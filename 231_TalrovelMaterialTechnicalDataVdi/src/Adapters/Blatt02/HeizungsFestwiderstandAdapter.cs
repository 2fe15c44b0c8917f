/*
 * Treats a sheet 02 valve as a fixed hydraulic resistance whose pressure loss follows only from
 * the Kvs value of its record. It also limits the allowed medium by flow or return position using
 * the installation situations that the base class computes from the TGA number. When Kvs is
 * missing, the pressure-loss calculation throws, while the maximum-flow path returns zero instead.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt02.Records;
using JetBrains.Annotations;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    public class HeizungsFestwiderstandAdapter : HeizungsArmaturAdapterBase, IArmaturMitNennweitenAbhängigenDruckverlust
    {
        public HeizungsFestwiderstandAdapter(DatanormLink datanormLink, [NotNull] ArmaturenGrunddaten bauteildaten) : base(datanormLink, bauteildaten)
        {
        }

        public override KvWert? KvsWert
        {
            get
            {
                // A missing Kvs gives null, which the two methods below treat as missing data.
                if (!Bauteildaten.Kvs.HasValue) return null;
                return KvWert.FromM3ProH(Bauteildaten.Kvs.Value);
            }
        }

        public override bool IsMediumAllowed(Talrovel.Common.Domaintypes.Hydraulik.Medium medium)
        {
            if (!medium.IstHeizungsMedium() && !medium.IstKälteMedium()) return false;
            // A medium that is not a flow medium counts as return, so a return medium against
            // EinbauSituationen [Vorlauf] is rejected, while an empty array allows both positions.
            var eingebautIn = medium.IstVorlaufMedium() ? EinbauSituation.Vorlauf : EinbauSituation.Rücklauf;
            return EinbauSituationen.Length == 0 || EinbauSituationen.Contains(eingebautIn);
        }

        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            var kvs = KvsWert;
            // The pressure loss cannot be computed without Kvs, so MissingDataException names the
            // product description and the missing property.
            if(!kvs.HasValue)throw new MissingDataException(Beschreibung, nameof(KvsWert));
            return HydraulicCalculator.BerechneDruckverlust(kvs.Value, auslegungsVolumenstrom);
        }

        protected override Volumenstrom GetMaximalerVolumenstromAusMaximalenDruckverlust(double? regelDifferenz = null)
        {
            // Checks Kvs first because the base route calls BerechneDruckverlust, which would
            // throw; regelDifferenz is not passed on, and the loss calculation here does not use
            // it.
            if (!KvsWert.HasValue) return Volumenstrom.Zero;
            return base.GetMaximalerVolumenstromAusMaximalenDruckverlust();
        }
    }    
}
