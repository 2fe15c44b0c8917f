/*
 * Lets the property grid choose a control type and toggle whether control is added, for a
 * component that carries control features. OnSetModel builds a picker whose choices come from a
 * repository made by the injected factory, filtered by PickerDataTypeId. For components with a
 * product-dependent control type, the choices are further narrowed to the allowed types. When the
 * product changes, the picker is rebuilt and the type is reset to the component's default. The
 * factory must be set before the choice list is first read, because each read invokes it.
 */
using System;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class SpülventilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Model must implement IBauteilMitRegelungsMerkmalen; the cast runs on every access.
        /// </summary>
        private IBauteilMitRegelungsMerkmalen BauteilMitRegelungsMerkmalen =>
            (IBauteilMitRegelungsMerkmalen)Model;

        protected RegelungsMerkmale RegelungsMerkmale => BauteilMitRegelungsMerkmalen.GetRegelungsMerkmale();

        /// <summary>
        /// Set from outside the class and invoked anew each time the available choices are read.
        /// </summary>
        [TalrovelPropertyGridDependency]
        internal Func<IGefiltertesPickerDataRepository> PickerDataRepositoryFactory { get; set; }




        [Display(Name = "MessarmaturEditorViewModel_MessarmaturRegelungsTyp_Regelung",
            ResourceType = typeof(Properties.Resources),
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 2)]
        public PickerViewModel<IPickerRecord> SpülRegelungsTyp { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // The picker delegates read RegelungsMerkmale through Model on each call, so they
            // always follow the current model.
            InitSpülRegelungsTyp();
        }

        private void InitSpülRegelungsTyp()
        {
            // Delegates: the choice list; the current record, found by key (null if none matches,
            // and SingleOrDefault throws if two records share a key); a setter that passes the
            // chosen key, or null, through GetZulässigeRegelungOderDefault; and a flag that is
            // true when the stored type differs from the default.
            SpülRegelungsTyp = new PickerViewModel<IPickerRecord>(() => AvailableRegelungen,
                () => AvailableRegelungen.SingleOrDefault(v => v.Key == RegelungsMerkmale.RegelungsTyp),
                value => RegelungsMerkmale.RegelungsTyp =
                    BauteilMitRegelungsMerkmalen.GetZulässigeRegelungOderDefault(value?.Key),
                () => RegelungsMerkmale.RegelungsTyp !=
                      GetRegelungsTypDefault());
        }

        public IEnumerable<IPickerRecord> AvailableRegelungen => GetAvailableRegelungen();

        private IEnumerable<IPickerRecord> GetAvailableRegelungen()
        {
            return GetAvailableRegelungen(BauteilMitRegelungsMerkmalen, PickerDataRepositoryFactory());
        }

        private IEnumerable<IPickerRecord> GetAvailableRegelungen(
            IBauteilMitRegelungsMerkmalen bauteilMitRegelungsMerkmalen,
            IGefiltertesPickerDataRepository gefiltertesPickerDataRepository)
        {
            var regelungsMerkmale = bauteilMitRegelungsMerkmalen.GetRegelungsMerkmale();

            // Materialised once, so the optional filter below and the callers enumerate a fixed
            // array.
            var regelungen = gefiltertesPickerDataRepository
                .GetAvailableValues(regelungsMerkmale.PickerDataTypeId)
                .ToArray();

            if (bauteilMitRegelungsMerkmalen is IBauteilMitProduktAbhängigemRegelungsTyp produktAbhängigerRegelungsTyp)
            {
                var zulässigeRegelungen = produktAbhängigerRegelungsTyp
                    .TryGetErlaubteRegelungsTypen()
                    ?.ToArray();

                // A null result means no restriction. For example, if the repository offers A, B
                // and C and the allowed types are {A, C}, the result is A and C.
                if (zulässigeRegelungen != null)
                {
                    return regelungen.Where(pr => zulässigeRegelungen.Contains(pr.Key));
                }
            }

            return regelungen;
        }

        private string GetRegelungsTypDefault()
        {
            // Passing null asks for the component's default without proposing a candidate.
            return BauteilMitRegelungsMerkmalen.GetZulässigeRegelungOderDefault(null);
        }

        protected override void OnProduktChanged()
        {
            base.OnProduktChanged();

            InitSpülRegelungsTyp();

            // Runs after the rebuild and discards any earlier choice, so the picker's
            // differs-from-default flag reads false after a product change.
            RegelungsMerkmale.RegelungsTyp = GetRegelungsTypDefault();
        }


        [Display(Name = "SpülventilEditorViewModel_IsRegelungHinzugefügtCurrentValue_Regelung_hinzu",
            ResourceType = typeof(Properties.Resources),
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 3)]
        public bool? IsRegelungHinzugefügtCurrentValue
        {
            get => RegelungsMerkmale.IsRegelungHinzugefügt;
            set
            {
                // Clearing the field restores the default instead of storing null.
                RegelungsMerkmale.IsRegelungHinzugefügt = value ?? RegelungsMerkmale.IsRegelungHinzugefügtDefault;
                OnSetProperty();
            }
        }

        /// <summary>
        /// Compares against the default, so explicitly choosing the default value still counts as
        /// not user-set.
        /// </summary>
        public bool IsRegelungHinzugefügtIsUserValue => RegelungsMerkmale.IsRegelungHinzugefügt !=
                                                        RegelungsMerkmale.IsRegelungHinzugefügtDefault;
    }
}
