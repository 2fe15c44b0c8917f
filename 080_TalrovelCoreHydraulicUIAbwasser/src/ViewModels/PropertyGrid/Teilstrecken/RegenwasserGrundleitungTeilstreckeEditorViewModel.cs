using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// ViewModel für den Teilstreckeneditor für alle erdverlegten Teilstrecken, die Regenwasser-Grundleitungen darstellen.
    /// </summary>
    public class RegenwasserGrundleitungTeilstreckeEditorViewModel : ErdverlegteAbwassersammelTeilstreckeEditorViewModel
    {
        /// <summary>
        /// Gibt an, ob die Teilstrecke ein Stauraumleistung darstellt oder nicht.
        /// Änderungen werden zurück an das Modell propagiert (<see cref="Teilstrecke.TeilstreckenMerkmale.IstStauraumLeitung"/>).
        /// </summary>
        [Display(Name = nameof(Resources.RegenwasserGrundleitungTeilstreckeEditorViewModel_IstStauraumLeitung), ResourceType = typeof(Resources), GroupName = nameof(Resources.AbwasserSammelteilstreckeEditorViewModel_GroupName_Abwasser), Order = 50)]
        public bool? IstStauraumLeitungCurrentValue
        {
            get { return Teilstrecke.Merkmale.IstStauraumLeitung ?? false; }
            set
            {
                // Only true is stored; false or null is written as null, so the model never holds
                // false. The getter shows null as false.
                Teilstrecke.Merkmale.IstStauraumLeitung = (value??false) ? true : (bool?)null;  
                OnSetProperty(nameof(IstStauraumLeitungCurrentValue));
            }
        }

        /// <summary>
        /// This is an additional property that can be used to set style in the view.
        /// This and future properties <em>should not</em> be used for validation, but display purposes only.
        /// </summary>
        public bool IstStauraumLeitungIsUserValue
        {
            get { return Teilstrecke.Merkmale.IstStauraumLeitung == true; }
        }

        protected override void OnTeilstreckenTypChanged()
        {
            base.OnTeilstreckenTypChanged();
            // The storage-line flag is kept only for the (rainwater) ground pipe and is cleared on
            // any other type.
            if(Teilstrecke.Merkmale.TeilstreckenTyp != (TeilstreckenTyp)TeilstreckenTyp.Abwasser.Grundleitung)
                Teilstrecke.Merkmale.IstStauraumLeitung = null;
        }
    }
}
