/*
 * Shows calculated values of an AbwasserHebeAnlageBase model as result rows in a property grid, in
 * two groups: Berechnungsdaten (orders 200–206) and Pumpendaten (302 and 310). Every property is a
 * getter that reads the model on each access, so nothing is cached here and the rows follow the
 * model's current state. Labels, group names and descriptions are looked up in Resources by key,
 * and the Display Order values set the row order within each group. The two pump-head rows read
 * PumpenAusgang.Merkmale.EingestelltesPumpenProdukt and convert its centimetre values to a Länge.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AbwasserHebeAnlageEditorViewModelBase : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Re-types the inherited Model, and every property below reads through it. The cast throws
        /// InvalidCastException if the editor is bound to a model that is not an
        /// AbwasserHebeAnlageBase.
        /// </summary>
        public new AbwasserHebeAnlageBase Model => (AbwasserHebeAnlageBase)base.Model;

        #region Berechnungsdaten

        /// <summary>
        /// Null when GeodätischerDruckVerlust is null. Otherwise AsHeight converts the pressure
        /// loss to a Länge.
        /// </summary>
        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_StatischeFörderhöhe),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
            Order = 200, Description = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_StatischeFörderhöhe_Description))]
        [IstErgebnisProperty]
        public Länge? StatischeFörderhöhe => Model.GeodätischerDruckVerlust?.AsHeight();

        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_DruckverlustFormteile),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
            Order = 201, Description = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_DruckverlustFormteile_Description))]
        [IstErgebnisProperty]
        public DruckVerlust? DruckverlustFormteile => Model.FormstückeDruckVerlust;

        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_DruckverlustRohrreibung),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
            Order = 202, Description = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_DruckverlustRohrreibung_Description))]
        [IstErgebnisProperty]
        public DruckVerlust? DruckverlustRohrreibung => Model.RohrreibungsDruckVerlust;

        /// <summary>
        /// Converts the FörderHöheInCm of the target operating point, so 850 cm becomes 8.5 m.
        /// Unlike PumpenFörderhöhe, it does not check PhysicalPump before walking the chain.
        /// </summary>
        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_SollFörderhöhe),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
            Order = 203, Description = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_SollFörderhöhe_Description))]
        [IstErgebnisProperty]
        public Länge? SollFörderhöhe => Länge.FromCm(Model.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.FörderHöheInCm);

        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_SollFörderstrom),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
            Order = 204, Description = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_SollFörderstrom_Description))]
        [IstErgebnisProperty]
        public Volumenstrom? SollFörderstromInLtrProS => Model.SollFörderstrom;

        /// <summary>
        /// Null until the pump product has a PhysicalPump. After that it converts the current
        /// operating point's head from centimetres, so it shows the working point while
        /// SollFörderhöhe shows the target.
        /// </summary>
        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_PumpenFörderhöhe),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
            Order = 205, Description = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_PumpenFörderhöhe_Description))]
        [IstErgebnisProperty]
        public Länge? PumpenFörderhöhe => Model.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.PhysicalPump == null ? null :
            Länge.FromCm(Model.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.CurrentOperationPoint.FörderHöheInCm);

        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_PumpenFörderstrom),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
            Order = 206, Description = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_PumpenFörderstrom_Description))]
        [IstErgebnisProperty]
        public Volumenstrom? PumpenFörderstromInLtrProS => Model.IstFörderstrom;

        #endregion Berechnungsdaten

        #region Pumpendaten

        /// <summary>
        /// Null when no product is set; otherwise it is the product's ReservoirVolume. Its Order of
        /// 302 places it before NutzVolumen (310) in the Pumpendaten group.
        /// </summary>
        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_Behältergröße),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Pumpendaten),
            Order = 302)]
        [IstErgebnisProperty]
        public Volumen? HebeAnlagenTankGröße => Model.Produkt?.ReservoirVolume;

        [Display(Name = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_Nutzvolumen),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Pumpendaten),
            Order = 310)]
        [IstErgebnisProperty]
        public Volumen? NutzVolumen => Model.NutzVolumen;
        #endregion Pumpendaten
    }
}
