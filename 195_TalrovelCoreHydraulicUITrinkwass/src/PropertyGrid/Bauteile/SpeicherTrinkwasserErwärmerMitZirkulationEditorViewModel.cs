/*
 * Adds an editable maximum temperature spread to the storage water heater editor. Reads fall back
 * to the maximum permitted spread in the circulation dimensioning options when the model holds no
 * value of its own. Writes store the value, where null clears it, and then call OnSetProperty.
 * TemperaturSpreizungIsUserValue is true only while the model holds its own value.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class SpeicherTrinkwasserErwärmerMitZirkulationEditorViewModel : SpeicherTrinkwasserErwärmerEditorViewModel
    {
        private SpeicherTrinkwasserErwärmerMitZirkulationMerkmale Merkmale =>
            ((SpeicherTrinkwasserErwärmerMitZirkulation)Model).Merkmale;

        [Display(
            ResourceType = typeof(Properties.Resources),
            Name = "ThermoBoxEditorViewModel_TemperaturSpreizungCurrentValue_Maximale_Spreizung",
            GroupName = "ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer",
            Order = 4)]
        public TemperaturDifferenz? TemperaturSpreizungCurrentValue
        {
            get
            {
                // The options getter is invoked only when the model value is null. For example,
                // with no model value and an option of 5 K, the grid shows 5 K and IsUserValue is
                // false.
                var ret = Merkmale.TemperaturSpreizung ??
                    DimensioningOptionsGetter.Invoke()
                        .PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;

                return ret;
            }
            set
            {
                // Storing null brings back the option fallback on the next read.
                Merkmale.TemperaturSpreizung = value;
                OnSetProperty();
            }
        }

        public bool TemperaturSpreizungIsUserValue => Merkmale.TemperaturSpreizung.HasValue;
    }
}
