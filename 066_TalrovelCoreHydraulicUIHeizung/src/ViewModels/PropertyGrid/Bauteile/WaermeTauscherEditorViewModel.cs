/*
 * Property grid editor for a heat exchanger. It shows pressure loss as a result value in the
 * secondary-side group and hides the base Model with a typed WärmeTauscher view of it.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    internal class WärmeTauscherEditorViewModel : ThermischerTauscherEditorViewModel
    {
        /// <summary>
        /// The cast throws InvalidCastException if the base model is not a WärmeTauscher.
        /// </summary>
        public new WärmeTauscher Model
        {
            get { return (WärmeTauscher)base.Model; }
        }

        [Display(ResourceType = typeof(Resources), Name = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust", GroupName = "WärmeTauscherEditorViewModel_GroupName_Sekundärseite", Order = 125)]
        [IstErgebnisProperty()]
        public override DruckVerlust? Druckverlust
        {
            get
            {
              // The lambda ignores its argument b and always resolves the section attached to
              // Model.Vorlauf2.
              return DruckverlustUtils.TryGetDruckverlust(Model,b=> base.TryGetTeilstreckeVonEinbauteil(Model.Vorlauf2));
            }
            
            
        }
    }
}
