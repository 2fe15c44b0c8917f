/*
 * Base for throttle valve charts: stores the pressure loss and replaces the curve with one whose
 * flow coefficients are in the user's unit.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
   public abstract class DrosselArmaturKennlinienViewModel : KennlinienViewModel
   {
      protected DrosselArmaturKennlinienViewModel(IMaterialRepository materialRepository,
                                                  string xAchsenbeschriftung,
                                                  string yAchsenbeschriftung,
                                                  string xAchsenToolTipEinheit,
                                                  string yAchsenToolTipEinheit,
                                                  DruckVerlust? druckVerlust)
         : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit)
      {
         Druckverlust = druckVerlust;
      }

      protected override void SetKennlinie(IArmatur armatur)
      {
         // The cast throws InvalidCastException for a fitting that is not an IDrosselArmatur.
         var datenReihe = ((IDrosselArmatur)armatur).Kennlinie;
         // X values are kept as they are; each Y is read as a Kv value in m³/h and converted to
         // the user's unit.
         Kennlinie = new DatenReihe(
            datenReihe.WertePaare.Select(wp =>
                                            new WertePaar(wp.X,
                                                          KvWert.FromM3ProH(wp.Y).GetGlobalValueInM3H()))
         );

         // Called only after Kennlinie holds the converted series.
         base.SetKennlinie(armatur);
      }
   }
}
