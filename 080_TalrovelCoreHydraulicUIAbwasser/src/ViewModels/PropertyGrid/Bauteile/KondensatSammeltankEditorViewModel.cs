/*
 * Shows a KondensatSammeltank's figures as read-only property-grid rows. Each getter forwards to
 * the member of the typed model with the same name and has no setter or notification of its own.
 * MaximaleAnzahlEingänge sits in the technical data group. The connection and line figures sit in
 * the calculation group, and MaximalZulässigeGesamtlängeEal is marked as a result property.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Material.Icons;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Order is KondensatSammeltank.DisplayOrder cast to int, so this editor's position follows
    /// that constant on the model type.
    /// </summary>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.Displayname_KondensatSammeltank), Description = nameof(Resources.Description_KondensatSammeltank),
        Order = (int)KondensatSammeltank.DisplayOrder)]
    [MaterialIconsKind(MaterialIconsKind.JugVariant)]
    public class KondensatSammeltankEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Every row reads through this cast, so each value is taken from the model at the moment
        /// it is requested. The cast throws InvalidCastException for any other model type. The
        /// Display Order values put DeltaHSteigleitung (25) ahead of DeltaHSammelleitung (26), the
        /// reverse of their order in the code.
        /// </summary>
        public new KondensatSammeltank Model => (KondensatSammeltank)base.Model;

        // UM-9
        [Display(Name = nameof(Resources.KondensatSammeltankEditorViewModel_MaximaleAnzahlEingänge), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.VakuumPumpeEditorViewModel_GroupName_Technische_Daten), Order = 10)]
        public int? MaximaleAnzahlEingänge => Model.MaximaleAnzahlEingänge;

        // MO-1.19
        [Display(Name = nameof(Resources.KondensatSammeltankEditorViewModel_AnzahlAngeschlosseneAbläufe), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 20)]
        public int? AnzahlAngeschlosseneAbläufe => Model.AnzahlAngeschlosseneAbläufe;

        // MO-1.20
        [Display(Name = nameof(Resources.KondensatSammeltankEditorViewModel_LängeSammelanschlussleitung), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 21)]
        public Länge? LängeSammelanschlussleitung => Model.LängeSammelanschlussleitung;

        // MO-1.20
        [Display(Name = nameof(Resources.KondensatSammeltankEditorViewModel_DeltaHSammelleitung), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 26)]
        public Länge? DeltaHSammelleitung => Model.DeltaHSammelleitung;

        // MO-1.20
        [Display(Name = nameof(Resources.KondensatSammeltankEditorViewModel_DeltaHSteigleitung), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 25)]
        public Länge? DeltaHSteigleitung => Model.DeltaHSteigleitung;

        // MO-1.21 MO-1.23
        [Display(Name = nameof(Resources.KondensatSammeltankEditorViewModel_MaximalZulässigeGesamtlängeEal), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 27)]
        [Common.ViewModels.PropertyGrid.Attributes.IstErgebnisProperty]
        public Länge? MaximalZulässigeGesamtlängeEal => Model.MaximalZulässigeGesamtlängeEal;
    }
}
