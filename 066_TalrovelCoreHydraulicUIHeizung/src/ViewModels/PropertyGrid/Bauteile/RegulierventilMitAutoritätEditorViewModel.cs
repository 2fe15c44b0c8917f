/*
 * Extends the regulating valve editor with one read-only result row for the valve authority, read
 * from the valve model. Its order of 120 places it after the other calculation-data rows, which
 * use orders 100 to 115.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public abstract class RegulierventilMitAutoritätEditorViewModel : RegulierventilEditorViewModel
    {
    #region Properties

    [Display(Name = nameof(Resources.RegulierventilMitAutoritätEditorViewModel_Autorität),
        ResourceType = typeof(Resources),
          GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
     Order = 120)]
    [IstErgebnisProperty]
    [ReadOnly(true)]
    public virtual Verhältnis? Autorität => Regulierventil.Ventilautorität;

    #endregion
  }
}
