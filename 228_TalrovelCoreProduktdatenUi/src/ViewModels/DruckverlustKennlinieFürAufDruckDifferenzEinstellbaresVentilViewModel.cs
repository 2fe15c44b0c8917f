using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    /// <summary>
    /// Differential pressure over setting of a differential-pressure regulator (written from 066's HeizungsKennlinienViewModelFactory):
    /// the regulator's curve with its set point; the authority band and the kv line are not drawn.
    /// </summary>
    public class DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilViewModel : DruckverlustKennlinieFürEinstellbaresVentilLinearViewModel<DruckVerlust>
    {
        public DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilViewModel(IDifferenzDruckRegler regler, DruckVerlust? differenzDruckIst, IMaterialRepository materialRepository,
            double? ventilAutorität, VentilEinstellung ventilEinstellung, Volumenstrom? volumenstrom,
            string xAchsenbeschriftung, string yAchsenbeschriftung, string xAchsenToolTipEinheit, string yAchsenToolTipEinheit, double? regelDifferenz)
            : base(regler, null, regler.DifferenzDruckKennlinie, materialRepository, null, null, null, null, ventilAutorität, ventilEinstellung,
                dp => dp.GetGlobalValueInHPa(), xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit, regelDifferenz, false,
                CommonValueConverterTag.HPa)
        {
            Druckverlust = differenzDruckIst;
        }
    }
}
