/*
 * Edits the heights of an AnbindungsKanal in the property grid: RohrSohle and the backwater level
 * (Rückstauebene). It also shows the absolute backwater height derived from them and the storage
 * volume result. Setters write into the model's Merkmale, call OnSetProperty and then invoke
 * ZeichnungsErfassungsAnforderung. Both injected dependencies must therefore be assigned before
 * the grid reads or edits values.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AnbindungsKanalEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
    {
        /// <summary>
        /// Supplies capture options whose DefaultRückstauEbenenHöhe is passed to the model as the
        /// fallback backwater height. It is called on every read of
        /// HöheRückstauEbeneInMeterCurrentValue.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<AbwasserErfassungsOptionen> GetAbwasserCapturingOptionsFunc { get; set; }

        [TalrovelPropertyGridDependency]
        public Action ZeichnungsErfassungsAnforderung { get; set; }

        public new AnbindungsKanal Model => (AnbindungsKanal)base.Model;
        public AnbindungsKanalMerkmale Merkmale => Model.Merkmale;
        [Display(Name = nameof(Resources.HofablaufEditorViewModel_HöheAusgang), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 3, Description = nameof(Resources.AnbindungsKanalEditorViewModel_RohrSohle_Description))]
        [IstEingabeOptional]
        public Länge? RohrSohle
        {
            get => Merkmale.RohrSohle;
            set
            {
                Merkmale.RohrSohle = value;
                OnSetProperty(nameof(RohrSohle), false);
                // Invoked after every edit, so the injected action must be set before the setter
                // runs.
                ZeichnungsErfassungsAnforderung();
            }
        }

        [Display(Name = nameof(Resources.AnbindungsKanalEditorViewModel_HöheRückstauEbene), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 4, Description = nameof(Resources.AnbindungsKanalEditorViewModel_HöheRückstauEbene_Description))]
        [IstEingabeOptional]
        public Länge? HöheRückstauEbeneInMeterCurrentValue
        {
            // Lets the model choose between an explicit value and the default from the options.
            // HöheRückstauEbeneInMeterIsUserValue tells which of the two applies.
            get => Model.GetHöheRückstauEbene(GetAbwasserCapturingOptionsFunc().DefaultRückstauEbenenHöhe);
            set
            {
                // Assigning null clears the explicit value, and from then on the getter reports
                // whatever the model yields for the default.
                Merkmale.HöheRückstauEbene = value;
                OnSetProperty(nameof(HöheRückstauEbeneInMeterCurrentValue), false);
                ZeichnungsErfassungsAnforderung();
            }
        }

        public bool HöheRückstauEbeneInMeterIsUserValue => Merkmale.HöheRückstauEbene.HasValue;


        [Display(Name = nameof(Resources.AnbindungsKanalEditorViewModel_HöheRückstauEbeneAbsolut), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 5, Description = nameof(Resources.AnbindungsKanalEditorViewModel_HöheRückstauEbeneAbsolut_Description))]
        public Länge? HöheRückstauEbeneAbsolut => HöheRückstauEbeneInMeterCurrentValue == null || RohrSohle == null ? null : HöheRückstauEbeneInMeterCurrentValue.Value + RohrSohle.Value;

        [Display(Name = nameof(Resources.AnbindungsKanalEditorViewModel_StauraumVolumen), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 105)]
        [IstErgebnisProperty]
        public Volumen? StauraumVolumenInKubikmeter => Model.ÜberflutungsnachweisErgebnis?.VStau;
    }
}
