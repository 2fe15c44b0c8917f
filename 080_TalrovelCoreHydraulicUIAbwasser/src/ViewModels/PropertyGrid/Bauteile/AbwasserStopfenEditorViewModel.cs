/*
 * Shows the nominal width of an AbwasserStopfen product's connection as a read-only string in the
 * Bauteildaten group.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AbwasserStopfenEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        private AbwasserStopfen AbwasserStopfen => (AbwasserStopfen)Model;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AbwasserStopfenEditorViewModel_Nennweite),
             GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 40)]
        public string Nennweite => AbwasserStopfen.Produkt?.AbwasserAnschluss?.DnString;
    }
}
