/*
 * Binds the values in an IFettAbscheiderBauteil's Merkmale to property-grid rows. Nullable scalar
 * properties read the model directly, write to it and then call OnSetProperty. Each scalar has an
 * IsUserValue flag that is true only while the model holds a value. Four pickers are built in
 * OnSetModel and map selected picker records to string ids stored on the model. They stay null
 * until OnSetModel runs. Their delegates call PickerDataRepositoryFactory each time they execute,
 * so that dependency must be assigned before any picker delegate is invoked.
 */
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Ui.PropertyGrids.Attributes;
using System;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class FettAbscheiderEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Typed view of base.Model; the cast throws InvalidCastException if a model of another
        /// type was assigned.
        /// </summary>
        public new IFettAbscheiderBauteil Model => (IFettAbscheiderBauteil)base.Model;


        /// <summary>
        /// No range check here, unlike BetriebsstundenProTag: any Volumenstrom is stored as given,
        /// and null clears the entry.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.FettAbscheiderEditorViewModel_Gemessener_Qs), GroupName = nameof(Resources.FettAbscheiderEditorViewModel_GroupName_Fettabscheider),
            Order = 3, Description = nameof(Resources.FettAbscheiderEditorViewModel_GemessenerQs_Description))]
        [HatEmptyWaterMarkText]
        public virtual Volumenstrom? GemessenerQsInLtrProSCurrentValue
        {
            get
            {
                return Model.Merkmale.GemessenerQs;
            }
            set
            {
                Model.Merkmale.GemessenerQs = value;
                // The write comes before the notification, so the model already holds the new
                // value when OnSetProperty runs.
                OnSetProperty();
            }
        }

        /// <summary>
        /// True only when the model stores a measured value, so clearing the row to null turns it
        /// false.
        /// </summary>
        public bool GemessenerQsInLtrProSIsUserValue => Model.Merkmale.GemessenerQs.HasValue;


        /// <summary>
        /// Built in OnSetModel; it stores the selected record's Key in Merkmale.KüchenArtId.
        /// </summary>
        [Display(Name = nameof(Resources.FettAbscheiderEditorViewModel_KüchenArt), ResourceType = typeof(Resources), GroupName = nameof(Resources.FettAbscheiderEditorViewModel_GroupName_Fettabscheider),
            Order = 4)]
        public PickerViewModel<IPickerRecord> KüchenArt { get; set; }

        // UM 7,8
        [Display(Name = nameof(Resources.FettAbscheiderEditorViewModel_MahlzeitenProTag), ResourceType = typeof(Resources), GroupName = nameof(Resources.FettAbscheiderEditorViewModel_GroupName_Fettabscheider),
            Order = 5)]
        [IstEingabeOptional]
        public int? MahlzeitenProTagCurrentValue
        {
            get
            {
                return Model.Merkmale.MahlzeitenProTag;
            }

            set
            {
                Model.Merkmale.MahlzeitenProTag = value;
                OnSetProperty();
            }
        }

        public bool MahlzeitenProTagIsUserValue => Model.Merkmale.MahlzeitenProTag.HasValue;

        [Display(Name = nameof(Resources.FettAbscheiderEditorViewModel_BetriebsstundenPro), ResourceType = typeof(Resources), GroupName = nameof(Resources.FettAbscheiderEditorViewModel_GroupName_Fettabscheider),
            Order = 6)]
        [IstEingabeOptional]
        public double? BetriebsstundenProTagCurrentValue
        {
            get
            {
                return Model.Merkmale.BetriebsstundenProTag;
            }

            set
            {
                // Clamps non-null input to 0..24. For example, -3 becomes 0, 30 becomes 24 and 8.5
                // stays 8.5. Null passes through and clears the stored value. NaN fails both
                // comparisons and is stored unchanged.
                double? richtigerWert = value;
                if (value.HasValue)
                {
                    if (value < 0)
                    {
                        richtigerWert = 0;
                    }
                    else if (value > 24)
                    {
                        richtigerWert = 24;
                    }
                }

                Model.Merkmale.BetriebsstundenProTag = richtigerWert;
                OnSetProperty();
            }
        }

        public bool BetriebsstundenProTagIsUserValue => Model.Merkmale.BetriebsstundenProTag.HasValue;

        [Display(Name = nameof(Resources.FettAbscheiderEditorViewModel_ErschwernisFaktorDichteFd), ResourceType = typeof(Resources), GroupName = nameof(Resources.FettAbscheiderEditorViewModel_GroupName_Fettabscheider),
            Order = 7)]
        public PickerViewModel<IPickerRecord> ErschwernisFaktorDichteFd { get; set; }

        [Display(Name = nameof(Resources.FettAbscheiderEditorViewModel_ErschwernisFaktorTemperaturFt), ResourceType = typeof(Resources), GroupName = nameof(Resources.FettAbscheiderEditorViewModel_GroupName_Fettabscheider),
            Order = 8)]
        public PickerViewModel<IPickerRecord> ErschwernisFaktorTemperaturFt { get; set; }

        // UM-4
        [Display(Name = nameof(Resources.FettAbscheiderEditorViewModel_ErschwernisFaktorReinigungFr), ResourceType = typeof(Resources), GroupName = nameof(Resources.FettAbscheiderEditorViewModel_GroupName_Fettabscheider),
            Order = 9)]
        public PickerViewModel<IPickerRecord> ErschwernisFaktorReinigungFr { get; set; }

        /// <summary>
        /// Invoked anew inside every picker delegate, so each lookup uses whatever repository the
        /// factory returns at that moment.
        /// </summary>
        [TalrovelPropertyGridDependency] protected internal Func<IGefiltertesPickerDataRepository> PickerDataRepositoryFactory { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // Each picker gets four delegates: list the available records, look up the current
            // record from the stored id, store the chosen record's Key, and report whether the id
            // differs from the default. The repository key is the property name via nameof, so
            // renaming a picker property changes the key it queries.
            ErschwernisFaktorDichteFd = new PickerViewModel<IPickerRecord>(
                () => PickerDataRepositoryFactory().GetAvailableValues(nameof(ErschwernisFaktorDichteFd)), () =>
                {
                    // A missing id falls back to "1.0" before the lookup, so a component without
                    // an entry shows the "1.0" record. TryGetRecord's result is returned
                    // unchanged.
                    var id = Model.Merkmale.ErschwernisFaktorDichteFdId ?? "1.0";
                    return PickerDataRepositoryFactory().TryGetRecord(nameof(ErschwernisFaktorDichteFd), id);
                }, value =>
                {
                    // Clearing the selection (a null record) stores "1.0" rather than null, so
                    // after any write through the picker the id is never null.
                    Model.Merkmale.ErschwernisFaktorDichteFdId = value?.Key ?? "1.0";
                }, () => Model.Merkmale.ErschwernisFaktorDichteFdId != "1.0");
            // Same four-delegate pattern as ErschwernisFaktorDichteFd, with its own repository key
            // and id field and the same "1.0" default.
            ErschwernisFaktorTemperaturFt = new PickerViewModel<IPickerRecord>(
                () => PickerDataRepositoryFactory().GetAvailableValues(nameof(ErschwernisFaktorTemperaturFt)), () =>
                {
                    var id = Model.Merkmale.ErschwernisFaktorTemperaturFtId ?? "1.0";
                    return PickerDataRepositoryFactory().TryGetRecord(nameof(ErschwernisFaktorTemperaturFt), id);
                }, value =>
                {
                    Model.Merkmale.ErschwernisFaktorTemperaturFtId = value?.Key ?? "1.0";
                }, () => Model.Merkmale.ErschwernisFaktorTemperaturFtId != "1.0");
            // Same pattern again, bound to ErschwernisFaktorReinigungFrId, with "1.0" as the
            // default.
            ErschwernisFaktorReinigungFr = new PickerViewModel<IPickerRecord>(
                () => PickerDataRepositoryFactory().GetAvailableValues(nameof(ErschwernisFaktorReinigungFr)), () =>
                {
                    var id = Model.Merkmale.ErschwernisFaktorReinigungFrId ?? "1.0";
                    return PickerDataRepositoryFactory().TryGetRecord(nameof(ErschwernisFaktorReinigungFr), id);
                }, value =>
                {
                    Model.Merkmale.ErschwernisFaktorReinigungFrId = value?.Key ?? "1.0";
                }, () => Model.Merkmale.ErschwernisFaktorReinigungFrId != "1.0");
            // Same pattern, but "keine" is the default both for a missing id and for a cleared
            // selection, and it is the value that counts as not user-set.
            KüchenArt = new PickerViewModel<IPickerRecord>(() => PickerDataRepositoryFactory().GetAvailableValues(nameof(KüchenArt)), () =>
            {
                var id = Model.Merkmale.KüchenArtId ?? "keine";
                return PickerDataRepositoryFactory().TryGetRecord(nameof(KüchenArt), id);
            }, value =>
            {
                Model.Merkmale.KüchenArtId = value?.Key ?? "keine";
            }, () => Model.Merkmale.KüchenArtId != "keine");
        }
    }
}
