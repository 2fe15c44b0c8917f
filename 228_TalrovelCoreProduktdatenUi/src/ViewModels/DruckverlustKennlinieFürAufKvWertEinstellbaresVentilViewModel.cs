using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    /// <summary>
    /// Kv value over setting of a valve set by its kv value (written from 066's HeizungsKennlinienViewModelFactory):
    /// the valve's kv curve with the authority band, the target kv line, the set point and the pressure loss at the operating flow.
    /// </summary>
    public class DruckverlustKennlinieFürAufKvWertEinstellbaresVentilViewModel : DruckverlustKennlinieFürEinstellbaresVentilLinearViewModel<KvWert>
    {
        public DruckverlustKennlinieFürAufKvWertEinstellbaresVentilViewModel(IAufKvWertEinstellbaresVentil ventil, KvWert? kvSoll, IMaterialRepository materialRepository,
            Verhältnis? maxAutorität, Verhältnis? minAutorität, KvWert? maxAutoritätKv, KvWert? minAutoritätKv, double? ventilAutorität,
            VentilEinstellung ventilEinstellung, Volumenstrom? volumenstrom, KvWert? kvIst,
            string xAchsenbeschriftung, string yAchsenbeschriftung, string xAchsenToolTipEinheit, string yAchsenToolTipEinheit, double? regelDifferenz)
            : base(ventil, kvSoll, ventil.GetKvWertKennlinie(regelDifferenz), materialRepository, maxAutorität, minAutorität, maxAutoritätKv, minAutoritätKv,
                ventilAutorität, ventilEinstellung, kv => kv.GetGlobalValueInM3H(), xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit,
                yAchsenToolTipEinheit, regelDifferenz, true, CommonValueConverterTag.KvWertInM3H)
        {
            if (volumenstrom != null && kvIst != null)
            {
                Druckverlust = HydraulicCalculator.BerechneDruckverlust(kvIst.Value, volumenstrom.Value);
            }
        }
    }
}
