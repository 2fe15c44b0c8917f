/*
 * Sets up the property-grid editor for a single consumer. After the base has set up the model, it
 * changes when the flow-calculation picker counts as holding a user value.
 */
using System.ComponentModel.DataAnnotations;

using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class HeizungsFüllArmaturNpwEditorViewModel : GenericEinzelVerbraucherEditorViewModel<IEinzelVerbraucher>
    {
        protected override void OnSetModel()
        {
            base.OnSetModel();

            // Für den Typen "Benutzerdefiniert" soll in den Durchflussberechnung-Einstellungen der Eintrag "aus Benutzervorgabe" ausgewählt sein.
            Durchflussberechnung.GetIsUserValue = () =>
                VerbraucherMerkmale.DurchflussBerechnungsTyp != Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp.AusZapfstellenanzahl;
        }
    }
}
